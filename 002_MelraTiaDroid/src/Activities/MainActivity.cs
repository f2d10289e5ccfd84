/*
 * Serves as the launcher activity and as the platform device service for the core application.
 * OnCreate first handles incoming links: a "valmelix" action or link builds notification data from
 * the intent extras, and a link to an allowed host is kept as an app-to-app request. If the core
 * application has already run its init, it deep-links at once and returns. Otherwise it starts
 * AppCenter, hooks unobserved task exceptions and starts the core application, which takes this
 * activity as its DeviceService. The other methods answer the core's device queries, such as
 * connectivity, root access, versions and fingerprint login.
 */
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using System;

using System.Threading.Tasks;
using Android.Gms.Common;
using Android.Gms.Extensions;
using System.Text;
using Android.Net;
using Android.Graphics;
using Android.Views;
using MelraTia.App;
using DorroVan;
using AlriTo.Core.Utils;
using Environment = AlriTo.Core.Utils.Environment;
using Android.Support.V7.Widget;
using Android.Support.V4.Hardware.Fingerprint;
using Android.Support.V4.Content;
using MelraTia.Droid.Utils;
using Xamarin.Essentials;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using AnalyticsEvents = MelraTia.Core.Utils.AnalyticsEvents;
using MelraTia.Core.Models;
using MelraTia.Core.Application;
using Firebase;
using Firebase.Iid;

namespace MelraTia.Droid.Activities
{
	[Activity(
		Name = "ca.mobile.explorer.MainActivity",
		MainLauncher = true,
		Theme = "@style/ParticularesThemeNoActionBar",
		NoHistory = true
	)]
	[IntentFilter(new string[] { "valmelix" },
		Categories = new[] { "android.intent.category.DEFAULT" })]
	[IntentFilter(new string[] { "app2app" } )]
	[IntentFilter(new[] { "android.intent.action.VIEW" }, DataPathPrefix = "", DataScheme = "alrito", Categories = new[] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" }, AutoVerify = true)]
	public class MainActivity : Activity, IVMDeviceService
	{
		// The channel id is also used as the channel's visible name in CreateNotificationChannel.
		internal static readonly String CHANNEL_ID = "CANotificationChannel";

		protected EvreTor CoreApplication { get; set; }

		// Caches the fingerprint check for this instance; it stays NotSet until CanReadFingerprint
		// first runs.
		private CanReadFingerprintState _canReadFingerprintState;
		public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
		[GeneratedEnum] Android.Content.PM.Permission[] grantResults)
		{
			// Hands permission results to the Permissions plugin so its pending permission
			// requests can complete.
			Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
		}
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.RequestWindowFeature(WindowFeatures.NoTitle);
			Window.RequestFeature(WindowFeatures.NoTitle);

			base.OnCreate(savedInstanceState);

			ValmeLixNotificationData valmelixNotificationData = null;
			var appLinkData = Intent?.Data;
			// True only when the intent carries a non-blank data URI; both link branches below
			// check it before reading Authority.
			var appLinkDataFlag = appLinkData != null && !string.IsNullOrWhiteSpace(appLinkData.ToString());

			if (Intent.Action == "valmelix" || (appLinkDataFlag && appLinkData.Authority.Contains("valmelix")))
			{
				if (appLinkData == null)
				{
					// A bare "valmelix" action without data gets a default link, so DeepLinkUrl
					// and the later Authority lookup always have a URI.
					appLinkData = Android.Net.Uri.Parse("alrito://valmelix");
				}
				EvreTor.Instance.DeepLinkUrl = appLinkData.ToString();

				valmelixNotificationData = new ValmeLixNotificationData
				{
					CardNumber = Intent.GetStringExtra("CardNumber"),
					SecureId = Intent.GetStringExtra("secureId"),
					UserId = Intent.GetStringExtra("userId"),
					MobilePrefix = Intent.GetStringExtra("MobilePrefix"),
					MobileNumber = Intent.GetStringExtra("MobileNumber"),
					IDEOPR = Intent.GetStringExtra("IDEOPR"),
					IDSERV = Intent.GetStringExtra("IDSERV"),
					CODACT = Intent.GetStringExtra("CODACT"),
					REGSDK = Intent.GetStringExtra("REGSDK")
				};


				// If the Core application was already started, then we deeplink now, otherwise launching the core app will deeplink after startup
				if (EvreTor.Instance.HasRunInit)
				{
					// The notification data is stored before navigating so the target screen can
					// read it; the return skips all the start-up work below.
					EvreTor.Instance.ValmeLixNotificationData = valmelixNotificationData;
					EvreTor.Instance.NavigationService.DeeplinkTo(appLinkData.Authority, new[] { appLinkData.Query });
					return;
				}

			}
			else if (appLinkDataFlag && EvreTor.Instance.AllowedHosts.Contains (appLinkData.Authority))
            {
				// The full link is kept both as the request URL and as the deep link, so start-up
				// can route to it later when init has not run yet.
				EvreTor.Instance.A2APSD2RequestURL = appLinkData.ToString() ;
				EvreTor.Instance.DeepLinkUrl = appLinkData.ToString();
				if (EvreTor.Instance.HasRunInit)
				{
					// The link's scheme is passed as the only argument to the "app2app" route.
					EvreTor.Instance.NavigationService.DeeplinkTo("app2app", new[] { appLinkData.Scheme });
					return;
				}
            }

				// Start-up below runs for a plain launch and for links that arrive before the core
				// application has initialised.
				Xamarin.Essentials.Platform.Init(this, savedInstanceState);
			AppCenter.Start(Environment.GetMobileCenterAppplicationAndroid(),
				typeof(Analytics), typeof(Crashes));

			// Hooks unobserved task exceptions for the whole process; the handler is static, so it
			// holds no reference to this activity.
			TaskScheduler.UnobservedTaskException += OnTaskSchedulerOnUnobservedTaskException;

			SetContentView(Resource.Layout.activity_main);
			// SetCoreApplication is async but not awaited, so OnCreate carries on while Firebase
			// registration may still be pending.
			SetCoreApplication();

			// Non-null only for a "valmelix" link that arrived before init, so the data is handed
			// to the core application for use once it has started.
			if (valmelixNotificationData != null)
			{
				EvreTor.Instance.DeepLinkUrl = appLinkData.ToString();
				EvreTor.Instance.ValmeLixNotificationData = valmelixNotificationData;
			}

			// The width is compared in raw pixels, not density-independent units; for example, a
			// 720-pixel-wide screen gives true.
			TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600 = Resources.DisplayMetrics.WidthPixels > 600;
		}

		private static void OnTaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs eventArgs)
		{
			// Marking the exception observed keeps the runtime from escalating it as unhandled.
			eventArgs.SetObserved();

			StringBuilder message = new StringBuilder();
			StringBuilder stackTraces = new StringBuilder();
			StringBuilder hResults = new StringBuilder();

			// There are three cases: no exception at all, an aggregate with no inner exceptions
			// (only its own message is taken), or each inner exception appended in turn.
			if (eventArgs == null || eventArgs.Exception == null)
			{
				stackTraces.Append("[NULL UnobservedTaskException]");
			}
			else if (eventArgs.Exception.InnerExceptions == null || eventArgs.Exception.InnerExceptions.Count == 0)
			{
				message.Append(eventArgs.Exception.Message);
				stackTraces.Append("[EMPTY UnobservedTaskException]");
			}
			else
			{
				foreach (System.Exception ex in eventArgs.Exception.InnerExceptions)
				{
					AppendExInfo(ex, message, stackTraces, hResults);
				}
			}

			// Every case ends in the same handled-error report under a fixed event name.
			EvreTor.Instance.AnalyticsService.ReportHandledError(
				AnalyticsEventType.ErrorHandled, AnalyticsEvents.TaskExceptionMainActivity);
		}

		// Appends one exception and its inner chain to the three builders, keeping them in step.
		// Top-level exceptions are separated by " |#| " and a "=" rule, and links of one chain by
		// " | " and a "-" rule. For inner exceptions A (wrapping A1) and B, messages becomes "A |
		// A1 |#| B". The outer separator depends on messages being non-empty, so if every message
		// so far was empty, the next exception is joined without one.
		private static void AppendExInfo(System.Exception ex, StringBuilder messages, StringBuilder stackTraces, StringBuilder hResults)
		{
			if (messages.Length > 0)
			{
				messages.Append(" |#| ");

				stackTraces.Append("\r\n=============================================\r\n");

				hResults.Append(" |#| ");
			}

			bool first = true;
			while (ex != null)
			{
				if (first)
				{
					first = false;
				}
				else
				{
					messages.Append(" | ");

					stackTraces.Append("\r\n------------------------------------------\r\n");

					hResults.Append(" | ");
				}

				messages.Append(ex.Message);
				stackTraces.Append(ex.StackTrace);
				hResults.Append(ex.HResult);

				ex = ex.InnerException;
			}
		}

		public Boolean IsPlayServicesAvailable()
		{
			GoogleApiAvailability instance = GoogleApiAvailability.Instance;
			Int32 result = instance.IsGooglePlayServicesAvailable(this);
			// Any other result, such as services missing or needing an update, counts as
			// unavailable.
			return result == ConnectionResult.Success;
		}

		private void CreateNotificationChannel()
		{
			// Notification channels exist only from API 26, so older versions return without
			// creating one.
			if ((int)Build.VERSION.SdkInt < 26)
			{
				return;
			}

			var name = CHANNEL_ID;
			var channel = new NotificationChannel(CHANNEL_ID, name, NotificationImportance.Default)
			{
				Description = String.Empty
			};

			var notificationManager = (NotificationManager)GetSystemService(NotificationService);
			notificationManager.CreateNotificationChannel(channel);
		}
		public async Task SetCoreApplication()
		{
			Environment.DeviceInfo = new Utils.DeviceInfoAndroid();
			//first store it in our application class - this is a shortcut to retrieve it from other platform specific code
			CoreApplication = EvreTor.Instance;

			//now tell our core application about its platform specific implementations
			CoreApplication.DeviceService = this;

			// Any failure while registering is reported and swallowed so FinishLaunching still
			// runs.
			try
			{
				if (IsPlayServicesAvailable())
				{
					FirebaseApp.InitializeApp(this);
					CreateNotificationChannel();

					FirebaseInstanceId FIIT = FirebaseInstanceId.Instance;
					// The token is awaited before FinishLaunching, so when registration succeeds
					// the core application already holds it when it launches.
					IInstanceIdResult result = await FIIT.GetInstanceId().AsAsync<IInstanceIdResult>();
					EvreTor.Instance.NotificationRegistrationHandler = result.Token;
				}
			}
			catch (Exception)
            {
				EvreTor.Instance.AnalyticsService.ReportHandledError(AnalyticsEventType.ErrorHandled, "Error registering firebase");
			}

			CoreApplication.FinishLaunching();
		}


		// An ACTION_VIEW intent on a tel: URI opens the dialer with the number filled in instead
		// of placing the call.
		public void DoPhoneCall(string contactName, string phoneNumber) =>
					StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("tel:" + phoneNumber)));

		public void SendEmail(string contactName, string emailAddress)
		{
			var intentEmail = new Intent(Intent.ActionSend);
			intentEmail.PutExtra(Intent.ExtraEmail, new[] { emailAddress });
			// The message/rfc822 type limits the chooser to apps that handle email.
			intentEmail.SetType("message/rfc822");
			StartActivity(intentEmail);
		}

		public bool ConnectionAvailable()
		{
			var connectivityManager = (Android.Net.ConnectivityManager)
									  GetSystemService(Context.ConnectivityService);
			var activeConnection = connectivityManager.ActiveNetworkInfo;
			// No active network, or one that is not yet connected, gives false.
			return (activeConnection != null) && activeConnection.IsConnected;
		}

		// Tries to open a root shell: it starts su, writes "id" and reads one line, and a line
		// containing "uid=0" means root. Empty output returns false without sending exit. Any Java
		// exception, such as when su cannot be started, also gives false.
		public bool CanRunRootCommands()
		{
			bool retval = false;

			try
			{
				Java.Lang.Process suProcess = Java.Lang.Runtime.GetRuntime().Exec("su");

				Java.IO.DataOutputStream os =
					new Java.IO.DataOutputStream(suProcess.OutputStream);
				Java.IO.DataInputStream osRes =
					new Java.IO.DataInputStream(suProcess.InputStream);

				if (null != os && null != osRes)
				{

					// Getting the id of the current user to check if this is root
					os.WriteBytes("id\n");
					os.Flush();

					string currUid = osRes.ReadLine();
					bool exitSu = false;
					if (string.IsNullOrEmpty(currUid))
					{
						retval = false;
						exitSu = false;
					}
					else if (true == currUid.Contains("uid=0"))
					{
						retval = true;
						exitSu = true;
					}
					else
					{
						retval = false;
						exitSu = true;
					}

					if (exitSu)
					{
						os.WriteBytes("exit\n");
						os.Flush();
					}
				}
			}
			catch (Java.Lang.Exception e)
			{
				// Can't get root !
				// Probably broken pipe exception on trying to write to output stream (os) after su failed, meaning that the device is not rooted
				retval = false;
			}

			return retval;
		}

		public string Platform() => "Android";
		// Brand and model joined by a space.
		public string DeviceName() => Android.OS.Build.Brand + " " + Android.OS.Build.Model;
		public string AppVersion()
		{
			string version = "";
			Context context = ApplicationContext;
			// Returns the VersionName of the installed package, not the numeric version code.
			version = context.PackageManager.GetPackageInfo(
					context.PackageName, 0).VersionName;
			return version;
		}

		// Gives the release and the API level, for example "9 - API 28".
		public string OperatingSystemVersion() => Android.OS.Build.VERSION.Release + " - API " + Android.OS.Build.VERSION.Sdk;


		public void RefreshTopBar()
		{
			// The menu belongs to whichever activity the application reports as current, and menu
			// changes are made on the UI thread.
			RunOnUiThread(() =>
			{
				var mobileMobileParticularesApplication = Application.Context as TalbeRaApplication;

				var currentActivity = mobileMobileParticularesApplication.CurrentActivity;

				currentActivity.InvalidateOptionsMenu();
			});
		}

		public bool CanReadFingerprint()
		{
			// Computed once and cached, so later calls reuse the result even if the user enrols a
			// fingerprint in between.
			if (_canReadFingerprintState.Equals(CanReadFingerprintState.NotSet))
			{
				var fingerprintManager = FingerprintManagerCompat.From(this);
				var keyguardManager = GetSystemService(Java.Lang.Class.FromType(typeof(global::Android.App.KeyguardManager))) as KeyguardManager;

				var hardwareDetected = fingerprintManager.IsHardwareDetected;
				var hasEnrolledFingerprints = fingerprintManager.HasEnrolledFingerprints;
				var keyguardIsSecure = keyguardManager.IsKeyguardSecure;
				var hasPermission =
					ContextCompat.CheckSelfPermission(this, Manifest.Permission.UseFingerprint) == global::Android.Content.PM.Permission.Granted;

				// All four must hold: a sensor is present, at least one fingerprint is enrolled,
				// the lock screen is secure and the fingerprint permission is granted.
				_canReadFingerprintState = (hardwareDetected
											&& hasEnrolledFingerprints
											&& keyguardIsSecure
											&& hasPermission) ? CanReadFingerprintState.True : CanReadFingerprintState.False;
			}


			return _canReadFingerprintState == CanReadFingerprintState.True;
		}

		public bool CanReadFace() => false;

		public void RegisterShouldLoginWithFingerprint(bool shouldLoginWithFingerprint)
		{
			var mobileMobileParticularesApplication = Application.Context as TalbeRaApplication;

			var preferences = global::Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(mobileMobileParticularesApplication);
			// Writing data to SharedPreferences
			ISharedPreferencesEditor editor = preferences.Edit();
			// Stored in the default shared preferences under "loginWithFingerprint"; Commit writes
			// synchronously.
			editor.PutBoolean("loginWithFingerprint", shouldLoginWithFingerprint);
			editor.Commit();
		}

		public bool ShouldLoginWithFingerprint()
		{
			var mobileMobileParticularesApplication = Application.Context as TalbeRaApplication;

			var preferences = global::Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(mobileMobileParticularesApplication);

			// Defaults to false when the preference has never been written.
			return preferences.GetBoolean("loginWithFingerprint", false);
		}
	}
}
