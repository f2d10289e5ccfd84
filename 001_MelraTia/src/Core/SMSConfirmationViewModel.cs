/*
 * Handles the step after registration, where the user enters the SMS code and a PIN to activate
 * the subscription on this device. The button handler checks both inputs. If they pass,
 * ConfirmSMSCode builds an ActivateMobileData request from SubscriptionId, DeviceId, the code and
 * the PIN, and sends ActivateMobileChallenge. A challenge reply opens the challenge screen, which
 * resends the stored request with the challenge data and routes the result back to
 * CallWebServiceSucceed. A success reply shows a confirmation and then goes to login. Restart and
 * back both lead to registration, and restart first deletes the stored subscription.
 */
using AlriTo.Core.Data;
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
    public class SMSConfirmationViewModel : FennoVikBaseViewModel
    {
        /// <summary>
        /// Last request built by ConfirmSMSCode, kept so the challenge finish can resend the same
        /// data.
        /// </summary>
        ActivateMobileData _data;
        string _subscriptionId;

        public override string AnalyticsScreenName => AnalyticsEvents.SmsCodeConfirmationNav;

        public VMUIComponentTextField SMSConfirmationCode { get; private set; }

        public VMUIComponentPIN PINComponent { get; private set; }

        public VMUIComponentButton SMSConfimationButton { get; private set; }

        public VMUIComponentLabel SubscriptionIdLabel { get; set; }

        public VMUIComponentLabel SubscriptionIdTitle { get; set; }

        public VMUIComponentLabel RestartSubscriptionLabel { get; set; }

        public VMUIComponentButton RestartSubscriptionButton { get; private set; }

        public string DeviceId { get; set; }

        /// <summary>
        /// Setting this updates the label and refreshes the view, so it may only be set after the
        /// constructor has created SubscriptionIdLabel.
        /// </summary>
        public string SubscriptionId
        {
            get => _subscriptionId;

            set
            {
                _subscriptionId = value;
                SubscriptionIdLabel.Text = _subscriptionId;
                UpdateView();
            }
        }

        public SMSConfirmationViewModel()
        {
            BackNavigationEnable = true;

            Title = LanguageService["Ecra_Message_ActivarAdesaoMessage", string.Empty, TextResource.MESSAGE];

            // MaxCharacters also serves as the required code length in the button's size check.
            SMSConfirmationCode = new VMUIComponentTextField
            {
                MaxCharacters = 8,
                PlaceHolder = LanguageService["Controls_EditText_txtCodigoSMS", string.Empty, TextResource.CONTROLS],
                KeyboardType = KeyboardInputType.Number
            };
            PINComponent = ViewModels.UIComponents.CAUIComponentFactory.StandardPin();

            SMSConfimationButton = new VMUIComponentButton
            {
                Text = LanguageService["Controls_Label_btnActivarAdesao", string.Empty, TextResource.CONTROLS],
                OnClick = async () =>
                {
                    // Errors build up one per line. Example: an empty code gives only the required
                    // message, because the size check skips empty strings. '1234' gives only the
                    // size message, since 4 < 8. Two spaces count as whitespace yet are non-empty
                    // with length 2, so both messages appear, joined by a newline.
                    var errorMessage = string.IsNullOrWhiteSpace(SMSConfirmationCode.InputValue) ? LanguageService["Ecra_Message_Codigo_SMS_Obrigatorio", "Introdução de Código SMS Obrigatória.", TextResource.MESSAGE] : string.Empty;

                    if (!string.IsNullOrEmpty(SMSConfirmationCode.InputValue) && SMSConfirmationCode.InputValue.Length < SMSConfirmationCode.MaxCharacters)
                    {
                        if (!string.IsNullOrWhiteSpace(errorMessage))
                        {
                            errorMessage += "\n";
                        }

                        errorMessage += string.Format(LanguageService["Ecra_Message_Codigo_SMS_Size", "O Código SMS tem que ter {0} caracteres.", TextResource.MESSAGE], SMSConfirmationCode.MaxCharacters);
                    }

                    // The PIN component decides for itself whether the PIN is valid. Its message
                    // is appended after any code messages.
                    if (!PINComponent.IsValidPIN())
                    {
                        if (!string.IsNullOrWhiteSpace(errorMessage))
                        {
                            errorMessage += "\n";
                        }

                        errorMessage += LanguageService["Ecra_Message_PIN_Obrigatorio", "Introdução de PIN Obrigatória.", TextResource.MESSAGE];
                    }

                    // The request is sent only when no error text was collected.
                    if (!string.IsNullOrWhiteSpace(errorMessage))
                    {
                        var confirmationText = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];

                        EvreTor.Instance.AlertsService.ShowAlert(string.Empty, errorMessage, confirmationText, null);
                    }
                    else
                    {
                        await ConfirmSMSCode();
                    }
                }
            };

            // SubscriptionId is still null while the constructor runs, so the label starts with no
            // text until the property is set.
            SubscriptionIdLabel = new VMUIComponentLabel
            {
                Text = SubscriptionId
            };

            SubscriptionIdTitle = new VMUIComponentLabel
            {
                Text = LanguageService["Controls_Label_lblNumAdesao", "Número de Adesão", TextResource.CONTROLS],
            };

            RestartSubscriptionLabel = new VMUIComponentLabel
            {
                Text = LanguageService["Controls_Label_lblReiniciarProcessoRegisto", string.Empty, TextResource.CONTROLS],
            };

            RestartSubscriptionButton = new VMUIComponentButton
            {
                Text = LanguageService["Controls_Label_btnReiniciarProcessoRegisto", "Reiniciar Registo", TextResource.CONTROLS],
                OnClick = RestartSubscription
            };
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("smsconfirmation");
            base.ViewWillAppear();
        }

        public async Task ConfirmSMSCode()
        {
            // The request is stored in _data before sending, so a challenge can reuse the same
            // values.
            _data = new ActivateMobileData
            {
                SubscriptionId = SubscriptionId,
                DeviceId = DeviceId,
                SMS = SMSConfirmationCode.InputValue,
                PIN = PINComponent.InputValue
            };

            await CallWebService(async () => await CallActivateMobileChallenge(_data), true);
        }

        /// <summary>
        /// Deletes the locally stored subscription for this number and device, then logs and
        /// returns to registration. The work runs on a pool thread with ConfigureAwait(false), so
        /// the code after the await does not assume the original context.
        /// </summary>
        public async Task RestartSubscription()
        {
            await Task.Run(async () =>
            {
                await Vault.DeleteSubscriptionAsync(SubscriptionId, DeviceId);

                EvreTor.Instance.AnalyticsService.AddEvent(Core.Application.AnalyticsEventType.Business, AnalyticsEvents.RestartSubscription);

                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.SmsCodeConfirmationNav, AnalyticsEvents.RegistrationNav);

                NavigationService.GoToRegistration();
            }).ConfigureAwait(false);
        }

        public override bool CanNavigateBack(out bool popOne)
        {
            popOne = false;

            return true;
        }

        /// <summary>
        /// Back does not leave directly: the user must confirm restarting the registration before
        /// returning to it.
        /// </summary>
        public override void NavigateBack()
        {
            var message = LanguageService["Ecra_Message_ReiniciarProcessoRegistoActivacao", string.Empty, TextResource.MESSAGE];
            var confirmationText = LanguageService["Controls_Label_btnPositive", string.Empty, TextResource.CONTROLS];
            var cancelText = LanguageService["Controls_Label_btnNegative", string.Empty, TextResource.CONTROLS];

            Action action = () =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.RegistrationNav, AnalyticsEvents.SmsCodeConfirmationNav);

                NavigationService.GoBackToRegistration();
            };

            AlertsService.ShowConfirmation(string.Empty, message, cancelText, null, confirmationText, action);
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            switch (output)
            {
                case ChallengePositionsData challengePositionsData:
                    CallWebServiceSucceedWithChallenge(output);
                    break;

                // Activation is finished, and dismissing the success alert goes to the login
                // screen.
                case SucessData sucess:

                    var confirmationText = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
                    var message = LanguageService["Ecra_Message_AdesaoActivada", string.Empty, TextResource.MESSAGE];

                    AlertsService.ShowSuccess(string.Empty, message, confirmationText, () => NavigationService.GoToLogin(false, false));
                    break;
            }
        }

        public void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            var challengeData = output as ChallengePositionsData;

            // Resends ActivateMobileChallenge with the stored request plus the challenge data.
            // CallWebServiceSucceed is passed as the success callback, so the reply is handled
            // like the first one.
            ChallengeFinish challengeFinish = async cd => await ServiceManager.Current.Invoke<ActivateMobileChallenge>(_data, cd);

            Action abortAction = () =>
            {
                var confirmationText = LanguageService["Controls_Label_btnPositive", string.Empty, TextResource.CONTROLS];
                var cancelText = LanguageService["Controls_Label_btnNegative", string.Empty, TextResource.CONTROLS];
                var message = LanguageService["Ecra_Message_ReiniciarProcessoRegistoActivacao", string.Empty, TextResource.MESSAGE];

                AlertsService.ShowConfirmation(string.Empty, message, cancelText, null, confirmationText, () => NavigationService.GoBackToRegistration());
            };

            NavigationService.GoToChallenge(challengeData, challengeFinish, abortAction, CallWebServiceSucceed, true);
        }

        /// <summary>
        /// Records the analytics call, then invokes ActivateMobileChallenge with the request stored
        /// by ConfirmSMSCode.
        /// </summary>
        private async Task<OutputData> CallActivateMobileChallenge(ActivateMobileData data)
        {
            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.ActivateMobileChallenge, AnalyticsScreenName), AnalyticsScreenName);

            return await ServiceManager.Current.Invoke<ActivateMobileChallenge>(_data);
        }
    }
}
