/*
 * Presents the choice between total and partial early repayment of the selected credit. On load it
 * titles the screen with the credit's account number. Each of the two navigation actions opens the
 * matching flow and logs the move in analytics, and the help action shows the information text in
 * a popup.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.ObsaBex.CAPLiquidation
{
    public class CapLiquidationSelectionViewModel : CaProntoBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CapLiquidationSelectionNav;

        public string SubtitleText => LanguageService["Message_cap_savings_liquidation", "!REEMBOLSO ANTECIPADO DE CONTRATO CA CRÉDITO PRONTO!", TextResource.MESSAGE].ToUpper();

        public string DescriptionText => LanguageService["Message_cap_credit_liquidation_options", "!Escolha uma das opções para reembolsar o montante em dívida neste crédito.!", TextResource.MESSAGE];

        public string InformationTitleText => LanguageService["Message_Label_cap_general_information", "!Informação!", TextResource.MESSAGE];

        public string InformationDescriptionText => LanguageService["Message_Label_cap_message_total_partial_settlement_inf", "!O reembolso antecipado pode ser efectuado a qualquer momento, total ou parcial, só se a conta D.O. associada dispuser de saldo para que se efectue automaticamente o reembolso ordenado.!", TextResource.MESSAGE];

        public string LiquidateTotalButtonText => LanguageService["Message_Label_cap_selection_total", "!reembolso total!", TextResource.CONTROLS].ToUpper();

        public string LiquidatePartialButtonText => LanguageService["Message_Label_cap_selection_partial", "!reembolso parcial!", TextResource.CONTROLS].ToUpper();

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // The title is set after base.ViewDidLoad, and then all properties are raised so the
            // view shows it along with the localized texts.
            Title = $"{LanguageService["Message_Label_cap_contract", "!Contrato!", TextResource.MESSAGE]} {EvreTor.Instance.SelectedCapCredit.NrConta}";

            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("capliquidationselection");
            base.ViewWillAppear();
        }

        #region Navigation actions

        /// <summary>
        /// Opens the total confirmation screen, whose load checks the balance and runs the
        /// simulation.
        /// </summary>
        public void NavigateNextTotal()
        {
            NavigationService.GoToCapLiquidateTotalConfirmation();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapLiquidationSelectionNav, AnalyticsEvents.CapLiquidationTotalNav);
        }

        /// <summary>
        /// Opens the partial flow, which the total confirmation screen also leads to when funds
        /// fall short.
        /// </summary>
        public void NavigateNextPartial()
        {
            NavigationService.GoToCapLiquidatePartial();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapLiquidationSelectionNav, AnalyticsEvents.CapLiquidationPartialNav);
        }

        public override void ShowHelp()
        {
            // Nothing is shown when the localized description is null or empty, so the popup never
            // opens without a body.
            if (string.IsNullOrEmpty(InformationDescriptionText)) return;

            NavigationService.ShowCapLiquidatePopup(InformationTitleText, InformationDescriptionText, LanguageService["Controls_Label_btnFechar", "!Fechar!", TextResource.CONTROLS].ToUpper(), true);
        }

        #endregion
    }
}
