/*
 * Builds the texts for the screen shown after a loan revocation. It reads the amount and the
 * balance check from the shared liquidation cache, and picks the title and greeting by that check.
 * ViewDidLoad fills the computed fields and raises change notifications, and ViewWillAppear
 * records the location before the base runs.
 */
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.ObsaBex.Base;

namespace MelraTia.Core.ViewModels.ObsaBex.CAPRevoke
{
    public class CapRevokeCompleteViewModel : CapBaseManagementCompleteViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CapRevokeCompleteNav;

        /// <summary>
        /// Plain fields, not computed properties, so their values only reach the view through the
        /// RaiseAllPropertiesChanged call at the end of ViewDidLoad.
        /// </summary>
        public string GreetText;
        public string AmountText;

        public string TitleBoldText => LanguageService["Message_Label_cap_revoke_complete_title_bold", "!efectuada com sucesso.!", TextResource.MESSAGE];
        
        public string TitleWithoutBalanceText => LanguageService["Message_Label_cap_revoke_without_balance_complete", "!O seu pedido de revogação, que foi recebido, exige o reembolso integral da quantia mutuada acrescida de juro diário. Dirija-se, por favor, à sua agência do Banco Exemplo para efectuar esse reembolso.!", TextResource.MESSAGE];

        public string SubtitleText => LanguageService["Message_Label_cap_revoke_complete_info", "!Com a revogação deste crédito, extinguiu-se o seu contrato de crédito.!", TextResource.MESSAGE];
        
        public string CheckBoxLabel => LanguageService["Message_Label_cap_revoke_read_understood_complete", "!Li e compreendi a informação.!", TextResource.MESSAGE];
        
        /// <summary>
        /// The key depends on the loan count stored by the credit list screen: with exactly one
        /// loan the button leads back, otherwise to the loan list. Both keys share the same
        /// fallback text, which is upper-cased.
        /// </summary>
        public string ButtonText => LanguageService[EvreTor.Instance.LoansCreditCount == 1 ? "Controls_Button_cap_revoke_complete_go_back" : "Controls_Button_cap_revoke_complete_go_cap", "!voltar ao início!", TextResource.CONTROLS].ToUpper();

        public bool HasEnoughAvailableFunds;

        /// <summary>
        /// The title and greeting follow the balance check that the revoke screen made before the
        /// debit, not the balance after it.
        /// </summary>
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            AmountText = DorroVan.VMFormatter
                .ToAmountFormat(EvreTor.Instance.CapLiquidationCache.TotalAmount);
            
            // Kept as a field so the view can bind to it; when it is false, the title and greeting
            // below switch to the texts asking for repayment at a branch.
            HasEnoughAvailableFunds = EvreTor.Instance.CapLiquidationCache.HasEnoughBalance;
            
            Title = HasEnoughAvailableFunds ? LanguageService["Message_Label_cap_revoke_complete_title", "!Revogação de Contrato do BE Crédito Pronto!", TextResource.MESSAGE] : LanguageService["Message_Label_cap_revoke_without_balance_complete", "!O seu pedido de revogação, que foi recebido, exige o reembolso integral da quantia mutuada acrescida de juro diário.!", TextResource.MESSAGE];
            GreetText = HasEnoughAvailableFunds ? LanguageService["Message_Label_cap_revoke_complete_greet", "!Até breve.!", TextResource.MESSAGE] : LanguageService["Message_Label_cap_revoke_please_contact_complete", "!Dirija-se, por favor, à sua agência do Banco Exemplo para efectuar esse reembolso.!", TextResource.MESSAGE];
            
            // Needed because AmountText, GreetText and HasEnoughAvailableFunds are fields set
            // after the base load and do not notify on their own.
            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            // The location is set before the base call so it is already in place when the base
            // appearing logic runs.
            EvreTor.Instance.LocationID = GetLocationIDString("caprevokecomplete");
            base.ViewWillAppear();
        }
    }
}
