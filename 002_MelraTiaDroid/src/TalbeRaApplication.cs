/*
 * Sets up the Android process at startup and acts as the platform side of the shared core.
 * OnCreate gives the EvreTor singleton a thread dispatcher, analytics services, proxy settings and
 * this object as its alerts service, and then starts Adjust tracking. Process lifecycle events are
 * passed on to EvreTor as foreground and background transitions. Alerts, progress dialogs, the
 * date picker and custom confirmation dialogs are all built on the activity that
 * CrossCurrentActivity reports as current, and are posted to that activity's UI thread. The
 * generic alert path shares the _isShowing flag so that a second alert is not shown while one is
 * already on screen.
 */
using System;
using FFImageLoading;
using System.Net;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using MelraTia.Core.Application.Analytics;
using Com.Adjust.Sdk;
using MelraTia.Droid.Services;
using AlriTo.Core.Utils;
using MelraTia.App;
using Xamarin.Essentials;
using MelraTia.Droid.Utils;
using Android.OS;
using Syncfusion.Licensing;
using Android.Arch.Lifecycle;
using Plugin.CurrentActivity;
using Java.Interop;
using Java.Lang;
using System.Collections.Generic;
using MelraTia.Core.Application;
using MelraTia.Droid.Activities;
using MelraTia.Core.Language;

namespace MelraTia.Droid
{
    /// <summary>
    /// The Application attribute registers this class as the process application object, and the
    /// static Instance property resolves to that same object through the global application
    /// context.
    /// </summary>
    [Application]
    public class TalbeRaApplication : Application, DorroVan.IAlertsService, ILifecycleObserver, IProxyInfoProvider
    {
        /// <summary>
        /// This is property is required to prevent the stacking of the showAlert method.
        /// </summary>
        private bool _isShowing = false;

        /// <summary>
        /// Instance for this class
        /// </summary>
        private static TalbeRaApplication _instance;

        /// <summary>
        /// The drawer activity, will be needed when we do a deeplink
        /// and need to go back
        /// </summary>
        /// <value>The drawer activity.</value>
        public NavigationDrawerActivity NavigationDrawerActivity
        {
            get;
            set;
        }

        /// <summary>
        /// Current activity.
        /// </summary>
        /// <value>The current activity</value>
        public Activity CurrentActivity
        {
            get
            {
                // Reads the activity tracked by the CurrentActivity plugin, so it works only after
                // CrossCurrentActivity.Current.Init has run in OnCreate; every dialog method below
                // depends on this value.
                return CrossCurrentActivity.Current.Activity;
            }
        }

        /// <summary>
        /// Navigation Service (Create/Destroy all the Activitys, used in the splash screen)
        /// </summary>
        public NavigationService _NavigationService { get; set; }

        /// <summary>
        /// VM Core Application, globally available in all the layers.
        /// Any application kind of initialization needs to be done here.
        /// </summary>
        public EvreTor VMCoreApplication { get; protected set; }

        /// <summary>
        /// The progress dialog.
        /// </summary>
        protected ProgressDialog ProgressDialog { get; set; }

        /// <summary>
        /// Returns true when the device width is bigger or equal than 600
        /// </summary>
        public bool DeviceWidthBiggerWidthThan600 { get; set; }

        /// <summary>
        /// This is a constructor required by Android OS, don't remove it!
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="transfer"></param>
        public TalbeRaApplication(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer) { }

        /// <summary>
        /// Order matters here: lifecycle observation and activity tracking are set up first, and
        /// EvreTor then receives its dispatcher, analytics, proxy and alerts service inside the
        /// application's OnCreate, which Android runs before it creates any activity.
        /// </summary>
        public override void OnCreate()
        {
            System.Diagnostics.Debug.WriteLine("Application created");

            base.OnCreate();

            // Stores DateTime.MinValue under the background timestamp key at each launch, so a new
            // process starts with no recorded background time.
            Preferences.Set("TIME_ENTERED_BACKGROUND", System.DateTime.MinValue);

            // Registers the Syncfusion license at startup, before any activity can create a
            // Syncfusion control.
            SyncfusionLicenseProvider.RegisterLicense("SYNCFUSION_LICENSE_KEY");

            // Subscribes this object to process-wide lifecycle events, which reach
            // OnEnterForeground and OnEnterBackground through their annotated methods below.
            ProcessLifecycleOwner.Get().Lifecycle.AddObserver(this);

            CrossCurrentActivity.Current.Init(this);

            VMCoreApplication = EvreTor.Instance;
            VMCoreApplication.MainThreadDispatcher = new XDroidThreadDispatcher();
            // The composite analytics service receives two entries, an App Center service and an
            // Adjust service; the teen analytics service on the next line is assembled in the same
            // way.
            VMCoreApplication.AnalyticsService = new AnalyticsService(new System.Collections.Generic.List<IAnalyticsService> { new Core.Application.Analytics.AppCenterAnalyticsService(), new Services.AdjustAnalyticsService() });
            VMCoreApplication.AnalyticsServiceTeen = new AnalyticsServiceTeen(new System.Collections.Generic.List<IAnalyticsServiceTeen> { new Core.Application.Analytics.AppCenterAnalyticsServiceTeen(), new Services.AdjustDroidAnalyticsServiceTeen() });
            // The proxy is read only once, here; GetProxySettings returns null when the system
            // proxy host or port is not set.
            VMCoreApplication.Proxy = GetProxySettings();
            AlriTo.Core.Utils.Environment.DeviceInfo = new DeviceInfoAndroid();

            // Sends alert requests from the core to the alert and dialog methods of this class.
            EvreTor.Instance.AlertsService = this;

            _NavigationService = new NavigationService();

            // IsAdjustProd chooses the Adjust environment, production when it returns true and
            // sandbox otherwise, and the app token comes from the shared Environment helper.
            Com.Adjust.Sdk.Adjust.OnCreate(
                new AdjustConfig(this, AlriTo.Core.Utils.Environment.GetAdjustAppToken(), AlriTo.Core.Utils.Environment.IsAdjustProd() ? AdjustConfig.EnvironmentProduction : AdjustConfig.EnvironmentSandbox));
            // Registered after Adjust.OnCreate, so the SDK is already configured before any
            // activity callback reaches AdjustLifecycleCallbacks.
            RegisterActivityLifecycleCallbacks(new AdjustLifecycleCallbacks());
        }

        public static TalbeRaApplication Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                // Resolved lazily from the global application context and then cached; the as-cast
                // yields null if that context is not this class, and a null result is not cached,
                // so later calls try the cast again.
                _instance = Android.App.Application.Context as TalbeRaApplication;

                return _instance;
            }
        }

        /// <summary>
        /// Runs on the process ON_START event, when the app as a whole becomes visible, and not on
        /// each activity start; Export makes the method reachable from the Java lifecycle
        /// dispatcher.
        /// </summary>
        [Lifecycle.Event.OnStart]
        [Export]
        public void OnEnterForeground()
        {
            EvreTor.Instance.OnEnterForeground();

            System.Diagnostics.Debug.WriteLine("App entered foreground state.");
        }

        /// <summary>
        /// Runs on the process ON_STOP event, once no activity of the app is visible any more.
        /// </summary>
        [Lifecycle.Event.OnStop]
        [Export]
        public void OnEnterBackground()
        {
            EvreTor.Instance.OnEnterBackground();

            System.Diagnostics.Debug.WriteLine("App entered background state.");
        }

        ////Clear the cache before clear the memory...
        public override void OnTrimMemory(Android.Content.TrimMemory level)
        {
            // Clears FFImageLoading's in-memory image cache first, so that the forced full
            // collection that follows can reclaim the memory those images held.
            ImageService.Instance.InvalidateMemoryCache();
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
            base.OnTrimMemory(level);
        }

        #region IAlertsService implementation

        public void ShowAlert(string title = "", string message = "", Action action = null)
        {
            // The single action is wired to the positive button; when the action is null no button
            // is added at all, and because the dialog stays cancelable, the back key is the only
            // way to close it.
            ShowGenericAlert(title, message, action, null);
        }

        public void ShowAlert(string title = "", string message = "", string cancelText = "", Action action = null)
        {
            // In this overload the action belongs to the negative button, which is labelled
            // cancelText.
            ShowGenericAlert(title, message, null, action, "", cancelText);
        }

        public void ShowAlert(string title = "", string message = "", string cancelText = "", Action action = null, bool cancelable = true)
        {
            // Uses the same mapping as the overload above and also passes cancelable on, so that
            // false blocks the back key.
            ShowGenericAlert(title, message, null, action, "", cancelText, cancelable);
        }

        public void ShowConfirmation(string title = "", string message = "", Action cancel = null, Action confirm = null)
        {
            // confirm becomes the positive action and cancel the negative one; since no texts are
            // passed, each button appears only when its action is non-null, and it then carries
            // the localized default label.
            ShowGenericAlert(title, message, confirm, cancel);
        }

        public void ShowConfirmation(string title = "", string message = "", string cancelText = "", Action cancelAction = null, string confirmText = "", Action confirmAction = null)
        {
            // A button appears when its text or its action is given; for example, confirmText "OK"
            // with a null confirmAction still shows an OK button that only closes the dialog.
            ShowGenericAlert(title, message, confirmAction, cancelAction, confirmText, cancelText);
        }

        public void ShowSuccess(string title = "", string message = "", Action action = null)
        {
            ShowGenericAlert(title, message, action, null);
        }

        public void ShowSuccess(string title = "", string message = "", string successText = "", Action action = null)
        {
            // successText labels the positive button; when successText is null but action is set,
            // the localized neutral label is used instead.
            ShowGenericAlert(title, message, action, null, successText);
        }

        public void HideServiceProcessing()
        {

            // Posted to the UI thread because the dialog belongs to an activity; it does nothing
            // when no progress dialog is showing, and an exception from Dismiss is only logged.
            CurrentActivity?.RunOnUiThread(() =>
            {
                if (ProgressDialog == null || !ProgressDialog.IsShowing)
                    return;

                try
                {
                    ProgressDialog.Dismiss();
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                }
            });
        }

        public void ShowServiceProcessing(string message = "")
        {
            // At most one progress dialog is visible at a time: a call made while one is showing
            // returns without changing its message.
            CurrentActivity.RunOnUiThread(() =>
            {
                if (ProgressDialog != null && ProgressDialog.IsShowing)
                    return;

                try
                {
                    ProgressDialog = new ProgressDialog(CurrentActivity, Resource.Style.AppThemeDialog);
                    ProgressDialog.SetMessage(message);
                    ProgressDialog.SetTitle(EvreTor.Instance.LanguageService["Ecra_Title_PorFavorAguarde", string.Empty, TextResource.ECRAS]);
                    ProgressDialog.Indeterminate = true;
                    ProgressDialog.SetCanceledOnTouchOutside(false);
                    // Neither a touch outside the dialog nor the back key closes it, so it stays
                    // up until HideServiceProcessing dismisses it.
                    ProgressDialog.SetCancelable(false);
                    ProgressDialog.Show();
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                }
            });
        }
        #endregion

        /// <summary>
        /// Shows the Calendar dialog that will allow the user to pick a date.
        /// </summary>
        public void ShowDatePicker(DateTime preSelectedDate, DateTime minDate, DateTime maxDate, DorroVan.DateSelected dateSelectedCallBack)
        {
            // Forwards only when the current activity is one of the two filter screens; on any
            // other activity nothing is shown and dateSelectedCallBack is never called.
            if (CurrentActivity is MovementsFilterActivity)
                ((MovementsFilterActivity)CurrentActivity).ShowDatePicker(preSelectedDate, minDate, maxDate, dateSelectedCallBack);
            else if (CurrentActivity is CardMovementsFilterActivity)
                ((CardMovementsFilterActivity)CurrentActivity).ShowDatePicker(preSelectedDate, minDate, maxDate, dateSelectedCallBack);
        }

        public void ShowLiquidationConfirmation(Action keep, Action delete, string title, string description, string keepText, string deleteText)
        {
            CurrentActivity.RunOnUiThread(() =>
            {
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(CurrentActivity, Resource.Style.AppThemeDialog);
                View aler = CurrentActivity.LayoutInflater.Inflate(Resource.Layout.AlertDialogStatement, null);
                TextView textTitle = aler.FindViewById<TextView>(Resource.Id.dialog_title);
                TextView textDescription = aler.FindViewById<TextView>(Resource.Id.dialog_description);
                Button buttonKeep = aler.FindViewById<Button>(Resource.Id.dialog_button_save);
                Button buttonDelete = aler.FindViewById<Button>(Resource.Id.dialog_button_back);
                // Measure(0, 0) passes unspecified size specs, so the delete button reports its
                // natural width; that width is then copied to the keep button so both buttons have
                // the same width.
                buttonDelete.Measure(0, 0);
                buttonKeep.LayoutParameters.Width = buttonDelete.MeasuredWidth;
                textTitle.Text = title;
                textDescription.Text = description;
                buttonKeep.Text = keepText;
                buttonDelete.Text = deleteText;

                alert.SetView(aler);
                var alertDialog = alert.Create();

                // Each button dismisses the dialog first and then runs its optional action.
                buttonKeep.Click += (object sender, EventArgs args) =>
                {
                    alertDialog.Dismiss();
                    keep?.Invoke();
                };

                buttonDelete.Click += (object sender, EventArgs args) =>
                {
                    alertDialog.Dismiss();
                    delete?.Invoke();
                };
                alertDialog.Show();

            });
        }

        public void ShowContactUserConfirmation(System.Action close, string description, int delay)
        {
            // The lambda is async so it can wait out the delay without blocking the UI thread, and
            // the code after the await continues on that thread.
            CurrentActivity.RunOnUiThread(async () =>
            {
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(CurrentActivity, Resource.Style.AppThemeDialogNoDisplay);
                View aler = CurrentActivity.LayoutInflater.Inflate(Resource.Layout.AlertDialogContactUser, null);
                TextView textDescription = aler.FindViewById<TextView>(Resource.Id.dialog_description);
                ImageView imageClose = aler.FindViewById<ImageView>(Resource.Id.image_close);
                RelativeLayout imageIcon = aler.FindViewById<RelativeLayout>(Resource.Id.dialog_clock);
                // Multiplying by 1 keeps the full display size, so the dialog window covers the
                // whole screen with a transparent background and the content behind it dimmed.
                int width = (int)(Resources.DisplayMetrics.WidthPixels * 1);
                int heigth = (int)(Resources.DisplayMetrics.HeightPixels * 1);

                textDescription.Text = description;

                alert.SetView(aler);
                var alertDialog = alert.Create();

                alertDialog.RequestWindowFeature(1);
                alertDialog.Show();
                // Here set the stlye.
                alertDialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
                alertDialog.Window.SetLayout(width, heigth);
                alertDialog.Window.SetElevation(0.5f);
                alertDialog.Window.SetGravity(GravityFlags.Center);
                alertDialog.Window.AddFlags(WindowManagerFlags.DimBehind);

                imageClose.Click += (object sender, EventArgs args) =>
                {
                    alertDialog.Dismiss();
                    close?.Invoke();
                    // Clearing the captured close variable keeps the timed path below from calling
                    // it a second time after the user has already closed the dialog.
                    close = null;
                };
                // Delay is in milliseconds. When it ends, close runs and the dialog is dismissed,
                // unless the user already closed it with the close image.
                await Task.Delay(delay);
                close?.Invoke();
                alertDialog.Dismiss();
            });
        }

        public WebProxy GetProxySettings()
        {
            // Reads the JVM proxy properties; for example, host proxy.local and port 8080 produce
            // a WebProxy for proxy.local:8080, while a missing host or port produces null.
            string host = Java.Lang.JavaSystem.GetProperty("http.proxyHost");
            string port = Java.Lang.JavaSystem.GetProperty("http.proxyPort");

            if (string.IsNullOrEmpty(host) || string.IsNullOrEmpty(port))
                return null;

            return new WebProxy(host + ":" + port);
        }

        public void ShowRootAlert(string title, string message, string cancelText, Action declineAction, string confirmText, Action confirmAction)
        {
            // Confirm goes to the positive button and decline to the negative one, each with the
            // label given for it.
            ShowGenericAlert(title, message, confirmAction, declineAction, confirmText, cancelText);
        }

        #region Private methods

        private void ShowGenericAlert(string title = "", string message = "", Action confirmAction = null, Action cancelAction = null, string confirmText = null, string cancelText = null, bool cancelable = true)
        {
            // All of the work runs on the current activity's UI thread, because the dialog is
            // created for that activity.
            CurrentActivity.RunOnUiThread(() =>
            {
                var builder = new AlertDialog.Builder(CurrentActivity, Resource.Style.AppThemeDialog);
                builder.SetTitle(title).SetMessage(message);
                builder.SetCancelable(cancelable);

                // A button is added when its action or its text is supplied; a missing text falls
                // back to a localized label, and a missing action falls back to a no-op.
                if (confirmAction != null || confirmText != null)
                {
                    if (confirmText == null)
                        confirmText = EvreTor.Instance.LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];

                    if (confirmAction == null)
                        confirmAction = () => { };

                    // The positive handler also disposes the builder; both button handlers clear
                    // _isShowing, as does the DismissEvent handler below.
                    builder.SetPositiveButton(confirmText, (sender, args) =>
                    {
                        confirmAction();
                        builder.Dispose();
                        _isShowing = false;
                    });
                }

                if (cancelAction != null || cancelText != null)
                {
                    if (cancelText == null)
                        cancelText = EvreTor.Instance.LanguageService["Ecra_Title_Cancelar", string.Empty, TextResource.ECRAS];

                    if (cancelAction == null)
                        cancelAction = () => { };

                    builder.SetNegativeButton(cancelText, (sender, args) =>
                    {
                        cancelAction();
                        _isShowing = false;
                    });
                }

                var alertDialog = builder.Create();
                alertDialog.SetCanceledOnTouchOutside(false);

                // If another generic alert is already on screen, this one is built but never
                // shown, so its buttons never run; otherwise it is shown and sets the flag.
                if (!_isShowing)
                {
                    alertDialog.Show();
                    _isShowing = true;
                }
                // Clearing the flag on dismissal covers closes by the back key or by code, which
                // do not pass through the button handlers.
                alertDialog.DismissEvent += (sender, args) =>
                {
                    _isShowing = false;
                };
            });
        }
        #endregion
    }
}
