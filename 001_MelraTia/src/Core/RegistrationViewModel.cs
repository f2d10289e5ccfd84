/*
 * Runs the registration screen, where the user enters an eight-character subscription number to
 * start enrolling the device. Register checks the length, looks in the local vault for an existing
 * subscription and, after an optional confirmation, calls GetMobileDeviceId through
 * CallWebService. Replies are handled in CallWebServiceSucceed, which branches on the reply type.
 * A challenge opens the challenge screen and routes its result back to the same handler. A device
 * id triggers RegisterMobile, and an already-registered or success reply navigates to SMS
 * confirmation. DeviceID and SubscriptionID are shared state filled along this chain and read by
 * the final navigation and by the failure logs.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Framework.Utils;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using System;
using System.Threading.Tasks;
using DorroVan;
using DorroVan.ViewModel.UIComponents;

namespace MelraTia.Core
{
    public class RegistrationViewModel : FennoVikBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.RegistrationNav;

        /// <summary>
        /// Input field whose MaxCharacters of 8, together with the length check in Register, lets
        /// only an entry of exactly eight characters proceed.
        /// </summary>
        public VMUIComponentTextField SubscriptionId { get; private set; }

        public VMUIComponentLabel SubscriptionIdTitle { get; private set; }

        public VMUIComponentButton ConfirmationButton { get; private set; }

        public VMUIComponentButton LanguagesButton { get; private set; }

        /// <summary>
        /// Filled from an AlreadyRegisteredData or DeviceIdData reply, and it must be set before
        /// CallWebServiceSucceedRegister passes it to the SMS screen.
        /// </summary>
        private string DeviceID { get; set; }
        /// <summary>
        /// Copied from the text field in Register and CallServiceRegister, then reused by
        /// RegisterMobile, the SMS navigation and the failure log strings.
        /// </summary>
        private string SubscriptionID { get; set; }

        public RegistrationViewModel()
        {
            BackNavigationEnable = true;

            Title = LanguageService["Activity_Title_RegistoAdesao", string.Empty, TextResource.ECRAS];

            SubscriptionId = new VMUIComponentTextField
            {
                PlaceHolder = LanguageService["Controls_EditText_txtNumAdesao", string.Empty, TextResource.CONTROLS],
                MaxCharacters = 8,
                KeyboardType = KeyboardInputType.Number
            };
            SubscriptionIdTitle = new VMUIComponentLabel
            {
                Text = LanguageService["Controls_EditText_txtNumAdesao", string.Empty, TextResource.CONTROLS]
            };

            // The button's handler is Register, so the whole registration chain starts from this
            // button.
            ConfirmationButton = ViewModels.UIComponents.CAUIComponentFactory.ConfirmButton(() => Register());

            LanguagesButton = new VMUIComponentButton
            {
                Text = LanguageService["Ecra_Title_EscolhaLinguagem", string.Empty, TextResource.ECRAS],
                OnClick = ChooseLanguage
            };
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("Registration");

            base.ViewWillAppear();
        }

        public async Task ChooseLanguage()
        {
            // Runs on a pool thread: it records this screen as the one the language screen returns
            // to, logs the navigation and opens the language screen.
            await Task.Run(() =>
            {
                ChooseLanguageViewModel.PreviousViewModel = this;

                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.RegistrationNav, AnalyticsEvents.ChooseLanguageNav);

                NavigationService.GoToChooseLanguage();
            });
        }

        public async Task Register()
        {
            SubscriptionID = SubscriptionId.InputValue;

            // Example: with MaxCharacters 8, '1234567' has length 7, so the invalid-number alert
            // is shown and the method returns before any vault or service call.
            if (SubscriptionID.Length < 8)
            {
                var confirmationText = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
                var message = LanguageService["Ecra_Message_Erro_NumeroAdesaoValidoObrigatorio", "!Por favor introduza um número de Adesão válido!", TextResource.MESSAGE];

                AlertsService.ShowAlert(string.Empty, message, confirmationText, null);
                
                return;
            }

            // A subscription already stored on the device means the user must confirm before
            // registering again. Otherwise the registration call is made directly.
            var isRegisted = await Vault.IsSubscribedAsync(SubscriptionID);

            if (isRegisted)
            {
                var message = LanguageService["Ecra_Message_AdesaoActivaTelemovel", string.Empty, TextResource.MESSAGE];
                var confirmationText = LanguageService["Controls_Label_btnPositive", string.Empty, TextResource.CONTROLS];
                var cancelText = LanguageService["Controls_Label_btnNegative", string.Empty, TextResource.CONTROLS];

                // Runs only if the user picks the positive button. Progress is shown around the
                // call and hidden once CallWebService returns.
                Action action = async () =>
                {
                    await Task.Run(async () =>
                    {
                        ShowProgress(string.Empty);

                        await CallWebService(async () => await CallServiceRegister(), false);

                        HideProgress();
                    });
                };

                AlertsService.ShowConfirmation(string.Empty, message, cancelText, null, confirmationText, action);

            }
            else
            {
                // New subscription: this makes the same call as the confirmation path, without
                // asking first.
                await Task.Run(async () =>
                {
                    ShowProgress(string.Empty);

                    await CallWebService(async () => await CallServiceRegister(), false);

                    HideProgress();
                });
            }

            // Runs after either branch and turns the fingerprint-login setting off.
            DeviceService.RegisterShouldLoginWithFingerprint(false);
        }

        public Task<OutputData> CallServiceRegister()
        {
            // Reads the field again because this method also runs from the confirmation action,
            // after Register has already returned.
            SubscriptionID = SubscriptionId.InputValue;

            // A blank entry becomes a ServiceException carrying the localized message and code
            // "0", and no service request is sent.
            if (string.IsNullOrWhiteSpace(SubscriptionID))
            {
                var message = LanguageService["Ecra_Message_Erro_NumeroAdesaoObrigatorio", string.Empty, TextResource.MESSAGE];

                throw new ServiceException(message, "0");
            }

            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.GetMobileDeviceId, AnalyticsScreenName), AnalyticsScreenName);
            ServiceCalled = "GetMobileDeviceIdMobileData";

            // Sends only the subscription number to GetMobileDeviceId. The reply types handled in
            // CallWebServiceSucceed decide the next step.
            return ServiceManager.Current.Invoke<GetMobileDeviceId>(new GetMobileDeviceIdMobileData
            {
                SubscriptionId = SubscriptionID
            });
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            // Pattern match on the runtime type of the reply. A type not listed here gets only the
            // base handling.
            switch (output)
            {
                case ChallengePositionsData challengePositionsData:
                    CallWebServiceSucceedWithChallenge(output);
                    break;

                // DeviceID must be stored before navigating, because the SMS screen receives it.
                case AlreadyRegisteredData alreadyRegisteredData:

                    DeviceID = alreadyRegisteredData.DeviceId;

                    CallWebServiceSucceedRegister(output);
                    break;

                // First step of a new registration: the id is kept and RegisterMobile is called
                // next. A SucessData reply to that call then leads to the SMS screen.
                case DeviceIdData deviceId:
                    CallWebServiceSucceedDeviceID(output);
                    break;

                case SucessData sucess:
                    CallWebServiceSucceedRegister(output);
                    break;
            }
        }

        /// <summary>
        /// Builds a diagnostic string with the exception, the current ids, and the vault's last
        /// stored subscription and device id. It stores the string in RegisterLog, then throws it
        /// so the catch below reports it to analytics. An exception from the base call or the vault
        /// reads is reported the same way.
        /// </summary>
        public override async void CallWebServiceFailed(Exception ex, bool invalidateApplication = false)
        {
            try
            {
                base.CallWebServiceFailed(ex, invalidateApplication);

                HideProgress();

                EvreTor.Instance.RegisterLog = $"Register Log ->{ex} DeviceId: {DeviceID} Subscription: {SubscriptionID} LastSubscriptionId: {await Vault.GetLastSubscriptionAsync()} LastDeviceId: {await Vault.GetLastDeviceIdAsync()}";

                throw new Exception(EvreTor.Instance.RegisterLog);
            }
            catch (Exception exLog)
            {
                EvreTor.Instance.AnalyticsService.ReportError(exLog, AnalyticsEvents.RegisterExceptionLog);
            }
        }

        /// <summary>
        /// Same logging path, used for a service error reply instead of an exception.
        /// </summary>
        public override async void CallWebServiceFailed(ErrorData error)
        {
            try
            {
                base.CallWebServiceFailed(error);

                HideProgress();

                EvreTor.Instance.RegisterLog = $"Register Log ->{error}DeviceId: {DeviceID} Subscription: {SubscriptionID} LastSubscriptionId: {await Vault.GetLastSubscriptionAsync()} LastDeviceId: {await Vault.GetLastDeviceIdAsync()}";

                throw new Exception(EvreTor.Instance.RegisterLog);
            }
            catch (Exception ex)
            {
                EvreTor.Instance.AnalyticsService.ReportError(ex, AnalyticsEvents.RegisterExceptionLog);
            }
        }

        public void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            var challengeData = output as ChallengePositionsData;

            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.GetChallenge, AnalyticsScreenName), AnalyticsScreenName);
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.RegistrationNav, AnalyticsEvents.ChallengeNav);

            // When the challenge completes, GetMobileDeviceId is repeated with the challenge data.
            // Because CallWebServiceSucceed is passed to GoToChallenge as the success callback, a
            // further challenge or a device id is handled like the first reply.
            ChallengeFinish challengeFinish = async cd => await ServiceManager.Current.Invoke<GetMobileDeviceId>(new GetMobileDeviceIdMobileData
            {
                SubscriptionId = SubscriptionId.InputValue
            }, cd);

            // Abort asks the user to confirm restarting, then goes back to registration.
            Action abortAction = () =>
            {
                var confirmationText = LanguageService["Controls_Label_btnPositive", string.Empty, TextResource.CONTROLS];
                var cancelText = LanguageService["Controls_Label_btnNegative", string.Empty, TextResource.CONTROLS];
                var message = LanguageService["Ecra_Message_ReiniciarProcessoRegistoActivacao", string.Empty, TextResource.MESSAGE];

                AlertsService.ShowConfirmation(string.Empty, message, cancelText, null, confirmationText, () => NavigationService.GoBackToRegistration());
            };
            // Unlike abortAction, this goes to registration without asking for confirmation.
            Action abortToButtonAction = () => NavigationService.GoToRegistration();
            NavigationService.GoToChallenge(challengeData, challengeFinish, abortAction, CallWebServiceSucceed, true, abortToButtonAction);
        }

        public async void CallWebServiceSucceedDeviceID(OutputData output)
        {
            var deviceIDData = output as DeviceIdData;
            // The cast relies on the caller having matched DeviceIdData. The id is kept for
            // RegisterMobile and for the SMS screen.
            DeviceID = deviceIDData.DeviceId;

            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.GetRegisterMobile, AnalyticsScreenName), AnalyticsScreenName);
            ServiceCalled = "RegisterMobile";

            await CallWebService(async () => await ServiceManager.Current.Invoke<RegisterMobile>(new RegisterMobileData
            {
                DeviceId = DeviceID,
                SubscriptionId = SubscriptionID
            }), false);
        }

        public void CallWebServiceSucceedRegister(OutputData output)
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.RegistrationNav, AnalyticsEvents.SmsCodeConfirmationNav);

            NavigationService.GoToSMSCodeConfirmation(SubscriptionID, DeviceID);
            HideProgress();
        }

        /// <summary>
        /// Back leaves registration for the ads screen instead of popping one view, which matches
        /// CanNavigateBack reporting popOne as false.
        /// </summary>
        public override void NavigateBack() => NavigationService.GoBackToAds();

        public override bool CanNavigateBack(out bool popOne)
        {
            popOne = false;

            return true;
        }
    }
}
