/*
 * Shows the confirmation screen after a partial early repayment. On load it formats the cached
 * total amount and builds a subtitle from the selected credit's account number, then raises change
 * notifications so the view picks up both fields. The title and button texts are localized
 * properties that are read on demand. The one action returns to the credit detail screen and
 * records that move in analytics.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.ObsaBex.CAPLiquidation.CapLiquidatePartial
{
    public class CapLiquidatePartialCompleteViewModel : CaProntoBaseViewModel
    {
        /// <summary>
        /// These are plain fields, not notifying properties, and they are only filled in
        /// ViewDidLoad, which is why ViewDidLoad raises all property changes after setting them.
        /// </summary>
        public string SubtitleText;
        public string AmountText;

        public override string AnalyticsScreenName => AnalyticsEvents.CapLiquidationPartialCompleteNav;

        public string TitleText1 => LanguageService["Message_Label_cap_reimburse_complete1", "!Reembolso antecipado.!", TextResource.MESSAGE];

        public string TitleTextBold1 => LanguageService["Message_Label_cap_reimburse_complete_bold1", "!parcial!", TextResource.MESSAGE];

        public string TitleText2 => LanguageService["Message_Label_cap_reimburse_complete2", "!do CA Crédito Pronto!", TextResource.MESSAGE];

        public string TitleTextBold2 => LanguageService["Message_Label_cap_reimburse_complete_bold2", "!efectuado com sucesso.!", TextResource.MESSAGE];

        public string ButtonText => LanguageService["Controls_Button_cap_goto_createdcontract", "!VER O MEU CONTRATO!", TextResource.CONTROLS];

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("capliquidatepartialcomplete");
            base.ViewWillAppear();
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            AmountText = VMFormatter.ToAmountFormat(EvreTor.Instance.CapLiquidationCache.TotalAmount);
            SubtitleText = $"{LanguageService["Message_Label_cap_contract", "!Contrato!", TextResource.MESSAGE]} {EvreTor.Instance.SelectedCapCredit.NrConta}";

            RaiseAllPropertiesChanged();
        }

        public void GoBackToCreditDetail()
        {
            NavigationService.GoBackToCreditDetail();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapLiquidationPartialCompleteNav, AnalyticsEvents.CapCreditDetailNav);

        }
    }
}
