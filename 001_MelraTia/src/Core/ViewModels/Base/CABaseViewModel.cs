/*
 * Provides a base view model that handles back navigation with an analytics event, runs web
 * service calls behind an optional progress indicator, and raises property change notifications.
 * CallWebService runs the call off the calling thread and sends the outcome to the success,
 * failure or data-unavailable handlers, with a generic alert for any other exception. SetProperty
 * notifies only when a value really changes, and every PropertyChanged event goes through a shared
 * main thread dispatcher.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using MelraTia.Core.Annotations;
using MelraTia.Core.Application;
using MelraTia.Core.Language;
using DorroVan;
using MelraTia.App;

namespace MelraTia.Core.ViewModels.Base
{
    public class CABaseViewModel : FennoVikBaseViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Blocks back navigation that starts again before GoBack returns; the flag is cleared
        /// straight after, so it does not span later presses.
        /// </summary>
        bool _isNavigatingBack;
        /// <summary>
        /// An empty property name tells listeners that every property changed; one shared instance
        /// serves every such raise.
        /// </summary>
        private static readonly PropertyChangedEventArgs AllPropertiesChanged = new PropertyChangedEventArgs(string.Empty);
        private static IXMainThreadDispatcher _mainThreadDispatcher;
        public override bool CanNavigateBack(out bool popOne)
        {
            // Each back press pops exactly one screen; only BackNavigationEnable decides whether
            // it is allowed.
            popOne = true;
            return BackNavigationEnable;
        }

        public override void NavigateBack()
        {
            if (_isNavigatingBack)
                return;

            _isNavigatingBack = true;
            EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsScreenName);
            NavigationService.GoBack();

            _isNavigatingBack = false;
        }

        public override void ViewDidLoad(){}

        public override void ViewWillAppear() {}

        public override void ViewDidAppear() {}

        public override void ViewWillDisappear() {}

        public void GoToAds() => NavigationService.GoBackToAds();

        public override async Task CallWebService(Func<Task<OutputData>> webServiceCall, bool showProgress = true, string processingMessage = "")
        {
            try
            {
                if (showProgress)
                    ShowProgress(processingMessage);

                // The call runs on a thread pool thread; a returned ErrorData counts as a failure
                // even though nothing was thrown.
                var output = await Task.Run(webServiceCall);

                if (output is ErrorData)
                {
                    var errorData = output as ErrorData;
                    CallWebServiceFailed(errorData);
                }
                else
                    CallWebServiceSucceed(output);

            }
            catch (ServiceException sex)
            {
                CallWebServiceFailed(sex, true);
            }
            catch (DataUnavailableException duex)
            {
                CallWebServiceDataUnavailable(duex);
            }
            catch (AggregateException aex)
            {
                // Only the first inner exception reaches the failure handler; if there is none,
                // the error is swallowed with no alert.
                var iEx = aex.InnerException;
                if (iEx != null)
                    CallWebServiceFailed(iEx, true);
            }
            catch (Exception ex)
            {
                // Any other exception is reported to analytics and shown as a localized generic
                // alert.
                EvreTor.Instance.AnalyticsService.ReportError(ex, "Lamentamos(2) " + ex.StackTrace);
                var message = LanguageService["Ecra_Message_GENERAL_EXCEPTION", string.Empty, TextResource.MESSAGE];
                var confirmationText = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
                AlertsService.ShowAlert(string.Empty, message, confirmationText, null, true);
            }
            finally
            {
                // Runs on every path, so a shown progress indicator is hidden even if a handler
                // throws.
                if (showProgress)
                    HideProgress();
            }
        }

        /// <summary>
        /// Read from EvreTor.Instance on first access, then cached for all view models.
        /// </summary>
        protected static IXMainThreadDispatcher MainThreadDispatcher => _mainThreadDispatcher ?? (_mainThreadDispatcher = EvreTor.Instance.MainThreadDispatcher);

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual bool SetProperty<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Setting an equal value, for example 5 over 5, returns false and raises nothing.
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

            storage = value;

            RaisePropertyChanged(propertyName);
            return true;
        }

        public void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string name = "")
            => RaisePropertyChanged(new PropertyChangedEventArgs(name));

        public virtual void RaiseAllPropertiesChanged()
            => RaisePropertyChanged(AllPropertiesChanged);

        public void RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
            => MainThreadDispatcher.InvokeOnMainThread(() => { PropertyChanged?.Invoke(this, changedArgs); }, true);
    }
}
