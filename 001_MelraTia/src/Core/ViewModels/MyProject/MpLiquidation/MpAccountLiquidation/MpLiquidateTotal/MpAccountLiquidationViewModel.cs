/*
 * Prepares the total liquidation screen. On load it takes the refund amount from the cached goals
 * vision and stamps the current time as the operation date. It publishes both through
 * EvreTor.Instance and clears the DeleteMyProject flag. Liquidate then records the user's delete
 * choice in that flag and moves to the total confirmation screen. The text properties are
 * localized strings, and InformationTextFormated fills the amount and date into the information
 * message.
 */
using System;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidateTotal
{
    /// <summary>
    /// Mp account liquidation view model.
    /// </summary>
    public class MpAccountLiquidationViewModel : MyProjectBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpAccountLiquidationNav;

        #region Text Properties

        public string LiquidateTitle => LanguageService["Message_Label_mp_general_maintitle", "!CA Poupança My Project!", TextResource.MESSAGE];

        public string LiquidateSubtitle => LanguageService["Message_Label_mp_settlement_title", "!LIQUIDAÇÃO TOTAL DA POUPANÇA!", TextResource.MESSAGE].ToUpper();

		public string AccountText => LanguageService["Message_Label_mp_account_account", "!Conta!", TextResource.MESSAGE];

        public string CurrencyText => "EUR";

        public string InformationText => LanguageService["Message_Label_mp_settlement_message1", "!Serão transferidos {0} para a conta D.O. associada, na data {1}!", TextResource.MESSAGE];

        /// <summary>
        /// The {0} placeholder gets the formatted RefundValue, or zero when it is null. The {1}
        /// placeholder gets the date in the dd/MM/yyyy pattern: day, month and four-digit year,
        /// separated by slashes.
        /// </summary>
        public string InformationTextFormated => string.Format(InformationText, DorroVan.VMFormatter.ToAmountFormat(RefundValue ?? 0), RefundDate.ToString("dd/MM/yyyy"));

        public string WarningText1 => LanguageService["Message_Label_mp_settlement_message2_1", "!Ao liquidar a CA Poupança My Project, irá!", TextResource.MESSAGE];

        public string WarningText2 => LanguageService["Message_Label_mp_settlement_message3", "!eliminar de forma permanente!", TextResource.MESSAGE];

        public string WarningText3 => LanguageService["Message_Label_mp_settlement_message4", "!todos os objectivos criados. Tem a certeza que deseja liquidar a poupança?!", TextResource.MESSAGE];

        public string CancelButtonText => LanguageService["Message_Label_mp_general_cancel", "!CANCELAR!", TextResource.MESSAGE].ToUpper();

        public string LiquidateButtonText => LanguageService["Controls_Buton_mp_settle", "!LIQUIDAR!", TextResource.CONTROLS].ToUpper();

        public string SavingsAccountLabel => LanguageService["Message_Label_mp_confirmation_savings2", "!CA Poupança My Project!", TextResource.MESSAGE];

        /// <summary>
        /// A trailing space is appended so it stays separated from the text that follows it.
        /// </summary>
        public string CloseMyProjectString1 => LanguageService["Message_Label_mp_settlement_message2", "!Encerrar a", TextResource.MESSAGE] + " ";

        public string LiquidationInformationTitle => LanguageService["Message_Label_mp_general_information", "!Informação!", TextResource.MESSAGE];

        public string LiquidationInformationDescription => LanguageService["Message_Label_mp_message_close_savings_inf", "!Esta opção permite encerrar a sua poupança CA My Project deixando de poder utilizá-lar.!", TextResource.MESSAGE];

        #endregion

        #region Properties

        public string AccountNumber { get; set; }
        public decimal? RefundValue { get; set; }
        public DateTime RefundDate { get; set; }
        public bool FirstRun { get; set; }

        #endregion

        #region LifeCycle

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            FirstRun = true;

            AccountNumber = EvreTor.Instance.SavingsDOAccount;

            // Without a cached goals vision, RefundValue keeps its current value, which is null on
            // a fresh instance.
            if (EvreTor.Instance.MyProjectGoalsVision != null)
            {
                RefundValue = EvreTor.Instance.MyProjectGoalsVision.TotalBalance;
            }
            // The same timestamp is shown in the information text and published as the operation
            // date, so the two agree.
            RefundDate = DateTime.Now;
            EvreTor.Instance.CurrentOperationDate = RefundDate;
            // When no goals vision was available RefundValue is still null, so zero is published.
            EvreTor.Instance.CurrentLiquidationValue = RefundValue ?? 0;
            // Reset on each load so a choice from an earlier visit does not carry over. Liquidate
            // sets it again.
            EvreTor.Instance.DeleteMyProject = false;
            // Raised after all values are set, so InformationTextFormated, which depends on
            // RefundValue and RefundDate, is refreshed.
            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            // The location ID is set before base.ViewWillAppear runs.
            EvreTor.Instance.LocationID = GetLocationIDString("mpaccountliquidatetotal");
            base.ViewWillAppear();
        }

        #endregion

        /// <summary>
        /// This method calls analytics and navigation service
        /// </summary>
        /// <param name="deleteMyProject">If set to <c>true</c> delete my project.</param>
        public void Liquidate(bool deleteMyProject)
        {
            // The flag is set before navigating, so it is already in EvreTor.Instance when the
            // confirmation screen is reached.
            EvreTor.Instance.DeleteMyProject = deleteMyProject;
            NavigationService.GoToMpAccountLiquidateTotalConfirmation();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidationNav, AnalyticsEvents.MpAccountLiquidateTotalConfirmationNav);
        }

        public override void ShowHelp()
        {
            // Unlike the partial screen's help, this popup is shown without checking for an empty
            // description.
            NavigationService.ShowInformationPopup(LiquidationInformationTitle, LiquidationInformationDescription, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS].ToUpper(), false);
        }
    }
}
