/*
 * Shows the completion screen after a total early repayment. On load it formats the cached total
 * amount into AmountText and raises change notifications. The title, subtitle, greeting and button
 * texts are localized properties evaluated on each read, and the button label depends on how many
 * loan credits the user has.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.ObsaBex.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.ObsaBex.CAPLiquidation.CapLiquidateTotal
{
    public class CapLiquidateTotalCompleteViewModel : CapBaseManagementCompleteViewModel
    {
        public string AmountText;

        public override string AnalyticsScreenName => AnalyticsEvents.CapLiquidationTotalCompleteNav;

        public string Title1Text => LanguageService["Message_Label_cap_repayment_early_title1", "!Reembolso antecipado!", TextResource.MESSAGE];

        public string Title1BoldText => LanguageService["Message_Label_cap_repayment_total", "!total!", TextResource.MESSAGE].ToLower();

        public string Title2Text => LanguageService["Message_Label_repayment_complete_title2", "!do CA Crédito Pronto!", TextResource.MESSAGE];

        public string Title2BoldText => LanguageService["Message_Label_cap_repayment_complete_title_bold", "!efectuado com sucesso.!", TextResource.MESSAGE];

        public string SubtitleText => LanguageService["Message_Label_cap_repayment_complete_info", "!Com o reembolso total do seu crédito, extinguiu-se o seu contrato de crédito.!", TextResource.MESSAGE];

        public string GreetText => LanguageService["Message_Label_cap_revoke_complete_greet", "!Até breve.!", TextResource.MESSAGE];

        /// <summary>
        /// The key is chosen by credit count: with a LoansCreditCount of 1 the go_back key is
        /// looked up, and with any other count (0, or 2 or more) the go_cap key is used. Both keys
        /// share the same default text, and the result is upper-cased.
        /// </summary>
        public string ButtonText => LanguageService[EvreTor.Instance.LoansCreditCount == 1 ? "Controls_Button_cap_repayment_complete_go_back" : "Controls_Button_cap_repayment_complete_go_cap", "!voltar ao início!", TextResource.CONTROLS].ToUpper();

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("capliquidatetotalcomplete");
            base.ViewWillAppear();
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            AmountText = VMFormatter.ToAmountFormat(EvreTor.Instance.CapLiquidationCache.TotalAmount);

            RaiseAllPropertiesChanged();
        }
    }
}
