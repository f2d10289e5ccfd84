using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Framework.Utils;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using AlriTo.Core.ViewModel;
using MelraTia.Core;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using DorroVan;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.App
{
    /// <summary>
    /// This class is the super class of all ViewModels.
    /// This class also provides some usefull methods which any view model will need.
    /// A serivce layer was implemented, if any view model want to use a Web Service, this should be done by using a proper
    /// service that is implemented.
    /// </summary>
    public class FennoVikBaseViewModel : BaseViewModel
    {
        /// <summary>
        /// Set on the first back request and never cleared in this class, so later back requests on
        /// the same view model are ignored; this stops a double tap from popping two screens.
        /// </summary>
        private bool _isNavigatingBack;
        public Action MenuBarUpdated;

        /// <summary>
        /// Remembers which account the last IBAN lookup was for, because CallWebServiceSucceed only
        /// receives the result and uses this field to decide where to store it.
        /// </summary>
        private string _currentAccountNumber;
        
        /// <summary>
        /// Name of the service being called, used only to label failure events in analytics as
        /// "&lt;ServiceCalled&gt; on &lt;screen&gt;".
        /// </summary>
        public string ServiceCalled;
        
        public event EventHandler RefreshTitleEvent;

        /// <summary>
        /// Always true, so every result and exception branch that checks visibility runs its alert.
        /// </summary>
        private bool IsVisible => true;

        public LanguageService LanguageService  => EvreTor.Instance.LanguageService;

        public IAlertsService AlertsService => EvreTor.Instance.AlertsService;

        public INavigationService NavigationService => EvreTor.Instance.NavigationService;

        public IVMDeviceService DeviceService => EvreTor.Instance.DeviceService;

        public bool HelpIconVisible { get; set; }

        public bool HomeIconVisible { get; set; }

        public string CmdChallengeTitle => LanguageService["Message_Label_cmd_authentication_title", "!Autenticação!", TextResource.MESSAGE];

        public string CmdVCRChallengeTitle => LanguageService["Message_Label_cmd_vcr_card_title", "!Cartão virtual!", TextResource.MESSAGE];

        public string MpChallengeTitle => LanguageService["Message_Label_mp_general_maintitle", "!CA Poupança My Project!", TextResource.MESSAGE];

        /// <summary>
        /// Upper-cased after lookup, so the fallback text is also shown in capitals.
        /// </summary>
        public string MpChallengeSubTitle => LanguageService["Message_Label_mp_authentication_title", "!Autenticação!", TextResource.MESSAGE].ToUpper();
        
        public string CapChallengeTitle => LanguageService["Message_Label_cap_authentication_title", "!Contratação!", TextResource.MESSAGE];
        public string CapChallengeSubTitle => LanguageService["Message_Label_cap_authentication_subtitle", "!Autenticação!", TextResource.MESSAGE].ToUpper();

        /// <summary>
        /// Returns the cached IBAN for the given account, or for the selected account when none is
        /// given, fetching it first when the cache has none. The value comes back through
        /// CallWebServiceSucceed storing it, so a subclass that overrides that method without
        /// calling base gets null. A failed lookup also returns null, after the usual error alert.
        /// </summary>
        public async Task<string> GetCurrentAccountIBANAsync(string accountNumber = "")
        {
            if (string.IsNullOrEmpty(accountNumber))
            {
                // Throws if SelectedAccount is null, because the selected account number is read
                // before any lookup.
                if (String.IsNullOrEmpty(AccountsManager.GetSelectedAccountIBAN()))
                {
                    // Must be set before the call, since the success handler keys the stored IBAN
                    // by this field.
                    await LookUpIbanAsync(AccountsManager.SelectedAccount.AccountNumber);
                }

                return AccountsManager.GetSelectedAccountIBAN();
            }

            if (String.IsNullOrEmpty(AccountsManager.GetIBAN(accountNumber)))
            {
                await LookUpIbanAsync(accountNumber);
            }

            return AccountsManager.GetIBAN(accountNumber);
        }

        /// <summary>
        /// Looks the account's IBAN up. The field shared by both paths of GetCurrentAccountIBANAsync
        /// is set before the call and again when the response arrives, so the success handler
        /// stores the IBAN under this account even when another lookup ran meanwhile.
        /// </summary>
        private Task LookUpIbanAsync(string accountNumber)
        {
            _currentAccountNumber = accountNumber;
            return CallWebService(async () =>
            {
                var result = await ServiceManager.Current.Invoke<ConsultaNib>(new AccountNumberData
                {
                    AccountNumber = accountNumber
                });
                _currentAccountNumber = accountNumber;
                return result;
            }, true);
        }

        public virtual void ShowUnavailableMessage(string title)
        {
            var languageService = EvreTor.Instance.LanguageService;
            var messageTitle = string.Format(languageService["Ecra_Message_titulo_indisponivel", "{0} indisponível", TextResource.MESSAGE], title);
            var message =
                languageService["Ecra_Message_indisponivel", "!De momento, a operação pretendida não se encontra disponível.\nPor favor, tente mais tarde.!", TextResource.MESSAGE];

            EvreTor.Instance.AlertsService.ShowAlert(messageTitle, languageService["Ecra_Message_indisponivel", "!De momento, a operação pretendida não se encontra disponível.\nPor favor, tente mais tarde.!", TextResource.MESSAGE], "Ok");
        }
        
        /// <summary>
        /// The help screen is opened with an empty body; only the title and close button text are
        /// looked up.
        /// </summary>
        public virtual void ShowHelp()
        {
            var ajudaTitle = LanguageService["Ecra_Title_Ajuda", string.Empty, TextResource.MESSAGE];
            NavigationService.ShowHelp(ajudaTitle, string.Empty, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS]);
        }

        /// <summary>
        /// Navigate the user to the main menu
        /// </summary>
        public void GoHome() => NavigationService.GoToMainMenu();

        /// <summary>
        /// Called when the view did load, should normally not be overridden
        /// </summary>
        public override void ViewDidLoad() => HideProgress();

        /// <summary>
        /// Empty lifecycle hooks so subclasses can override them without calling base.
        /// </summary>
        public override void ViewWillAppear()
        {
        }

        public override void ViewDidAppear()
        {
        }

        public override void ViewWillDisappear()
        {
        }

        /// <summary>
        /// Called when the device wants to navigate back, check if it is allowed and if yes navigate to the previous view
        /// </summary>
        /// <param name="popOne">Tells if the view should navigate to the previous view, default = true</param>
        /// <returns>True if the view can navigate back, if false nothing will happen</returns>
        public override bool CanNavigateBack(out bool popOne)
        {
            popOne = true;
            // popOne is always true; whether back is allowed depends only on BackNavigationEnable.
            return BackNavigationEnable;
        }

        public override void NavigateBack()
        {
            if (_isNavigatingBack)
            {
                return;
            }

            _isNavigatingBack = true;
            // The back event is logged before navigating and only once per view model, because of
            // the guard above.
            EvreTor.Instance.AnalyticsService.BackPressed(Title);
            NavigationService.GoBack();
        }

        /// <summary>
        /// Set the title if one is given and notify that the title should be refreshed
        /// </summary>
        /// <param name="title"></param>
        public void RefreshTitle(string title = null)
        {
            if (title != null)
                Title = title;
            RefreshTitleEvent?.Invoke(this, null);
        }

        /// <summary>
        /// Show the progress indicator
        /// </summary>
        /// <param name="processingMessage"></param>
        public void ShowProgress(string processingMessage = "") => AlertsService.ShowServiceProcessing("");

        /// <summary>
        /// Hide the progress indicator
        /// </summary>
        public void HideProgress() => AlertsService.HideServiceProcessing();

        /// <summary>
        /// Runs the call on the thread pool and shows no progress indicator. Every exception goes
        /// to the general failure handler, with no separate handling for data unavailable or
        /// visibility. Failures logged here are logged again inside CallWebServiceFailed.
        /// </summary>
        public async Task CallWebServiceWithoutUi(Func<Task<OutputData>> webServiceCall)
        {
            try
            {
                // Task.Run unwraps the inner task, so exceptions from the call arrive as the
                // original exception, not an AggregateException.
                var output = await Task.Run(webServiceCall);
                if (output is ErrorData errorData)
                {
                    CallWebServiceFailed(errorData);
                }
                else
                {
                    CallWebServiceSucceed(output);
                }
            }
            catch (Exception e)
            {
                EvreTor.Instance.AnalyticsService.ServiceCalledFailed(ServiceCalled + " on " + AnalyticsScreenName, AnalyticsScreenName);
                CallWebServiceFailed(e);
            }
        }

        /// <summary>
        /// Standard wrapper for service calls. It shows progress, sends an ErrorData result or a
        /// thrown exception to the matching virtual handler, and always hides progress in finally,
        /// even when a handler throws.
        /// </summary>
        public virtual async Task CallWebService(Func<Task<OutputData>> webServiceCall, bool showProgress = true, string processingMessage = "")
        {
            try
            {
                if (showProgress) ShowProgress(processingMessage);
                // Awaiting directly surfaces the original exception, so the AggregateException
                // branch below only catches one the call itself throws.
                var output = await webServiceCall();
                if (IsVisible)
                {
                    if (output is ErrorData)
                    {
                        var errorData = output as ErrorData;
                        CallWebServiceFailed(errorData);
                    }
                    else
                    {
                        CallWebServiceSucceed(output);
                    }
                }
            }
            catch (ServiceException sex)
            {
                // The failure is counted here and again inside CallWebServiceFailed, so each
                // service exception is logged twice.
                EvreTor.Instance.AnalyticsService.ServiceCalledFailed(ServiceCalled + " on " + AnalyticsScreenName, AnalyticsScreenName);
                if (IsVisible)
                    CallWebServiceFailed(sex);
            }
            catch (DataUnavailableException duex)
            {
                EvreTor.Instance.AnalyticsService.ServiceCalledFailed(ServiceCalled + " on " + AnalyticsScreenName, AnalyticsScreenName);
                // Data unavailable is passed to a hook that is empty by default, so no alert is
                // shown unless a subclass overrides it.
                CallWebServiceDataUnavailable(duex);
            }
            catch (AggregateException aex)
            {
                var iEx = aex.InnerException;
                // An AggregateException with no inner exception is swallowed with no alert and no
                // analytics.
                if (iEx != null)
                {
                    EvreTor.Instance.AnalyticsService.ServiceCalledFailed(ServiceCalled + " on " + AnalyticsScreenName, AnalyticsScreenName);
                    CallWebServiceFailed(iEx);
                }
            }
            catch (Exception ex)
            {
                EvreTor.Instance.AnalyticsService.ServiceCalledFailed(ServiceCalled + " on " + AnalyticsScreenName, AnalyticsScreenName);
                if (IsVisible)
                {
                    EvreTor.Instance.AnalyticsService.ReportError(ex,
                        "Lamentamos(2) " + ex.StackTrace);

                    string message = LanguageService[
                        "Ecra_Message_GENERAL_EXCEPTION", string.Empty, TextResource.MESSAGE];
                    string confirmationText = LanguageService[
                            "Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
                    AlertsService.ShowAlert(string.Empty, message, confirmationText);
                }
            }
            finally
            {
                if (showProgress) HideProgress();
            }
        }

        /// <summary>
        /// The base success handler only stores IBAN results, keyed by _currentAccountNumber.
        /// Overrides must call base, or GetCurrentAccountIBANAsync returns null.
        /// </summary>
        public virtual void CallWebServiceSucceed(OutputData output)
        {
            if (output is IBANData ibanData)
            {
               AccountsManager.SetIBAN(_currentAccountNumber, ibanData.IBAN);
            }
        }

        /// <summary>
        /// Called when a ServiceException is thrown during a Web Service call
        /// </summary>
        /// <param name="ex">ServiceException which was thrown. If the code is filled and contains SESSION_EXPIRED or INVALIDATE_APPLICATION
        /// some special cases are handled, other cases will be shown as a simple Alert which must be handled, like a increment step counter</param>
        public virtual void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            EvreTor.Instance.AnalyticsService.ServiceCalledFailed(ServiceCalled + " on " + AnalyticsScreenName, AnalyticsScreenName);
            switch (ex)
            {
                // The when clause repeats the type test and never changes the outcome.
                case ServiceException _ when ex is ServiceException:
                {
                    var serviceException = ex as ServiceException;
                    switch (serviceException.Code)
                    {
                        case "SESSION_EXPIRED":
                            HandleSessionExpiredException(serviceException);
                            break;
                        // The code string must match the server's value exactly as written,
                        // without the second "I". Changing the spelling here would send
                        // invalidation to the generic alert.
                        case "INVALIDATE_APPLICATON":
                            if (invalidateApplication)
                            {
                                HandleInvalidateApplication(serviceException);
                            }
                            else
                            {
                                HandleServiceException(serviceException);
                            }
                            break;
                        default:
                            HandleServiceException(serviceException);
                            break;
                    }

                    break;
                }
                case AggregateException _ when ex is AggregateException:
                {
                    var iEx = ex.InnerException;
                    if (iEx != null)
                    {
                        // Recursion unwraps one level and keeps the invalidateApplication choice.
                        // The lines below still run afterwards, so the user can see the inner
                        // error alert and then the generic alert once.
                        CallWebServiceFailed(iEx, invalidateApplication);
                    }
                    HideProgress();
                    HandleServiceException(ex);
                    break;
                }
                // Timeouts show a connection message and do not hide progress; CallWebService
                // hides it in finally.
                case meltania.Exceptions.AlriToTimeOutException _ when ex is meltania.Exceptions.AlriToTimeOutException:
                    HandleTimeoutException();
                    break;
                default:
                    HideProgress();
                    HandleServiceException(ex);
                    break;
            }
        }
        
        public void HandleTimeoutException()
        {
            var confirmationText = LanguageService[
                "Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
            var message = LanguageService["Ecra_Message_GENERAL_EXCEPTION",
                "!Não foi possível satisfazer o seu pedido por favor verifique a sua ligação à internet!", TextResource.MESSAGE];
            AlertsService.ShowAlert(string.Empty, message, confirmationText);
        }
        
        /// <summary>
        /// Called when a DataUnavailableException is thrown during a Web Service call
        /// </summary>
        /// <param name="ex">DataUnavailableException that was thrown</param>
        public virtual void CallWebServiceDataUnavailable(DataUnavailableException ex)
        {
        }

        /// <summary>
        /// Called when a Web Service call returns an ErrorData
        /// </summary>
        /// <param name="error">ErrorData that was returned</param>
        public virtual void CallWebServiceFailed(ErrorData error)
        {
            var confirmationText = LanguageService[
                "Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
            // Shows the server's error message as is; a null ErrorMessage gives an alert with no
            // body.
            AlertsService.ShowAlert(string.Empty, error.ErrorMessage,
                confirmationText);
        }

        /// <summary>
        /// Called when a ServiceException is thrown during a Web Service call
        /// What ever the location of the application shows the alert return to a base point.
        /// </summary>
        /// <param name="ex">ServiceException which was thrown</param>
        public virtual void HandleServiceException(ServiceException ex)
        {
            var confirmationText = LanguageService[
                "Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];

            // After the alert, SMS confirmation returns to registration and login reloads the
            // login screen; other screens stay where they are.
            Action callbackAction = () =>
            {
                switch (this)
                {
                    case SMSConfirmationViewModel _:
                        NavigationService.GoBackToRegistration();
                        break;
                    case LoginViewModel _:
                        NavigationService.GoToLogin(false, false);
                        break;
                    default:
                        return;
                }
            };
            AlertsService.ShowAlert(string.Empty, ex.Message,
                confirmationText, callbackAction);
        }

        /// <summary>
        /// Called when a Exception is thrown during a Web Service call
        /// </summary>
        /// <param name="ex">Exception which was thrown</param>
        public virtual void HandleServiceException(Exception ex)
        {
            // Reports the full stack trace to analytics. The user sees only the general translated
            // message, never ex.Message.
            EvreTor.Instance.AnalyticsService.ReportError(ex,
                "Lamentamos(2) " + ex.StackTrace);

            var confirmationText = LanguageService[
                "Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
            string message = LanguageService[
                "Ecra_Message_GENERAL_EXCEPTION", string.Empty, TextResource.MESSAGE];
            AlertsService.ShowAlert(string.Empty, message, confirmationText);
        }

        /// <summary>
        /// Called when a Exception is thrown during a Web Service call, concretly when there is a session expired
        /// </summary>
        /// <param name="ex">Exception which was thrown</param>
        public virtual void HandleSessionExpiredException(Exception ex)
        {
            var confirmationText = LanguageService[
                "Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
            // Session expiry always leaves the screen: SMS confirmation goes back to registration,
            // and everything else goes to login with the first flag set to true.
            Action callbackAction = () =>
            {
                switch (this) {
                    case SMSConfirmationViewModel _:
                        NavigationService.GoBackToRegistration();
                        break;
                    default:
                        NavigationService.GoToLogin(true, false);
                        break;
            }};
            AlertsService.ShowAlert(string.Empty, ex.Message,
                confirmationText, callbackAction, false);

        }

        /// <summary>
        /// Called when a Exception is thrown during a Web Service call, concretly when the application is invalid
        /// </summary>
        /// <param name="sex">Exception which was thrown</param>
        public virtual void HandleInvalidateApplication(ServiceException sex)
        {
            var confirmationText = LanguageService[
                "Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];

            // Async lambda passed as an Action, so it runs fire-and-forget and its exceptions are
            // not seen by the caller.
            Action callbackAction = async () =>
            {
                var subscription = await Vault.GetLastSubscriptionAsync();
                var deviceID = await Vault.GetLastDeviceIdAsync();

                // The deletion is not awaited, so navigation to the ads screen does not wait for
                // it to finish.
                _ = Vault.DeleteSubscriptionAsync(subscription, deviceID);
                NavigationService.GoToAds();
            };

            AlertsService.ShowAlert(string.Empty, sex.Message,
                confirmationText, callbackAction);

        }
    }
}
