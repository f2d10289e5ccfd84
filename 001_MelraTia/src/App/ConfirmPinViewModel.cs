/*
 * Collects a PIN on an authentication screen and, once the PIN component accepts it, stores it in
 * the vault against the latest subscription and navigates back. PerformConfirmation raises
 * ResetPinControl from its finally block on every exit (invalid PIN, successful save, or an
 * exception from a vault call), so the view gets a signal to clear its input each time.
 */
using System;
using System.Threading.Tasks;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.UIComponents;
using AlriTo.Core.Framework.Utils;
using DorroVan;

namespace MelraTia.App
{
    public class ConfirmPinViewModel : FennoVikBaseViewModel
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfirmPinViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService["Activity_Title_Autenticacao", string.Empty, TextResource.ECRAS];
            InformationText = LanguageService["Controls_Title_lblImpressaoDigitalConfirmarPin", "!Para sua segurança, introduza o seu código PIN!", TextResource.CONTROLS];
            PinComponent = CAUIComponentFactory.StandardPin();
        }

        #endregion

        #region Properties

        private string _subscriptionId;
        
        public override string AnalyticsScreenName => AnalyticsEvents.SettingsConfirmPinNav;

        public string InformationText { get; }
        public VMUIComponentPIN PinComponent { get; }
        public Action OnConfirmationFailedAction { get; set; }

        #endregion

        #region Events

        public event EventHandler ResetPinControl;

        #endregion

        #region Public methods

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("confirmpin");
            base.ViewWillAppear();
        }

        public async Task PerformConfirmation()
        {
            try
            {
                if (PinComponent.IsValidPIN())
                {
                    // The subscription id is read first because SetPinAsync takes it as the key
                    // under which the entered PIN is stored.
                    _subscriptionId = await Vault.GetLastSubscriptionAsync();
                    await Vault.SetPinAsync(_subscriptionId, PinComponent.InputValue);
                    // Progress is hidden only on this success path, just before navigating back.
                    HideProgress();
                    NavigationService.GoBack();
                }
            }
            finally
            {
                // Event args are null; if a vault call threw, the exception still propagates to
                // the caller after this runs.
                ResetPinControl?.Invoke(this, null);
            }
        }

        #endregion
    }
}
