// Stands in for the Android-side libraries the app uses and no registry serves here: Glide, the FFImageLoading
// view, Syncfusion's PDF viewer and licence registration, OxyPlot's Android PlotView, Plugin.CurrentActivity,
// Xamarin.Essentials' platform part (Platform.Init, MainThread), SplashscreenTK, the Buguroo anti-fraud SDK,
// AppCenter's start, Adjust and Firebase. Each keeps what it is given; none reaches a network service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Com.Bumptech.Glide
{
    public static class Glide
    {
        public static RequestManager With(Context context) => new RequestManager();
        public static RequestManager With(Android.Support.V4.App.Fragment fragment) => new RequestManager();
    }

    public class RequestManager : Java.Lang.Object
    {
        public RequestBuilder AsBitmap() => new RequestBuilder(null);
        public RequestBuilder Load(string url) => new RequestBuilder(url);
        public RequestBuilder Load(Java.Lang.Integer resourceId) => new RequestBuilder(resourceId);
        public RequestBuilder Load(int resourceId) => new RequestBuilder(resourceId);
    }

    /// <summary>A load of an URL or a drawable resource into a view (the view shows what was asked for; nothing is fetched).</summary>
    public class RequestBuilder : Java.Lang.Object
    {
        readonly object _model;
        internal RequestBuilder(object model) { _model = model; }
        public RequestBuilder Load(string url) => new RequestBuilder(url);
        /// <summary>
        /// This stub returns null and loads nothing, unlike Glide, which returns the preload target
        /// and fetches the image into its cache.
        /// </summary>
        public Request.Target.ITarget Preload() => null;
        public Request.Target.ITarget Into(ImageView view)
        {
            // Nothing is fetched or decoded: the view gets a drawable that only holds the URL or
            // the resource id. Null comes back where Glide returns the view's target.
            view.SetImageDrawable(_model is int res ? new ResourceDrawable(res) : new RemoteDrawable(_model as string));
            return null;
        }
        public Request.Target.ITarget Into(Request.Target.ImageViewTarget target)
        {
            // The target gets a RemoteDrawable or a ResourceDrawable at once, even after AsBitmap.
            // Glide decodes the image later, gives a Bitmap after AsBitmap, and delivers it on the
            // main thread.
            target.Deliver(_model is int res ? new ResourceDrawable(res) : (Java.Lang.Object)new RemoteDrawable(_model as string));
            return target;
        }
    }

    /// <summary>An image known by its URL.</summary>
    public class RemoteDrawable : Drawable
    {
        public RemoteDrawable(string url) { Url = url; }
        public string Url { get; }
        public override string ToString() => Url;
    }
}


namespace Com.Bumptech.Glide.Request.Target
{
    public interface ITarget { }

    public abstract class ImageViewTarget : Java.Lang.Object, ITarget
    {
        protected ImageViewTarget(ImageView view) { View = view; }
        protected ImageView View { get; }
        protected abstract void SetResource(Java.Lang.Object resource);
        internal void Deliver(Java.Lang.Object resource) => SetResource(resource);
    }
}

namespace Com.Bumptech.Glide.Load.Resource.Gif
{
    public class GifDrawable : Drawable
    {
        public int LoopCount { get; private set; } = -1;
        public void SetLoopCount(int loopCount) => LoopCount = loopCount;
    }
}

namespace FFImageLoading.Views
{
    public class ImageViewAsync : ImageView
    {
        public ImageViewAsync(Context context) : base(context) { }
        public ImageViewAsync(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Syncfusion.Licensing
{
    /// <summary>Keeps the registered key; no key is ever reported valid (the licence check stays in force).</summary>
    public static class SyncfusionLicenseProvider
    {
        public static string RegisteredKey { get; private set; }
        public static void RegisterLicense(string licenseKey) => RegisteredKey = licenseKey;
        public static bool ValidateLicense() => false;
    }
}

namespace Syncfusion.SfPdfViewer.Android
{
    public class PageChangedEventArgs : EventArgs
    {
        public PageChangedEventArgs(int pageNumber, bool isLastPage) { PageNumber = pageNumber; IsLastPage = isLastPage; }
        public int PageNumber { get; }
        public bool IsLastPage { get; }
    }

    public class DocumentSaveInitiatedEventArgs : EventArgs
    {
        public DocumentSaveInitiatedEventArgs(Stream savedStream) { SavedStream = savedStream; }
        public Stream SavedStream { get; }
    }

    public class Toolbar : Java.Lang.Object
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>A PDF viewer: keeps the loaded document's bytes and shows its pages' text, a view for each line; a tap on
    /// a line scrolls to its page; the host saves it.</summary>
    public class SfPdfViewer : FrameLayout
    {
        public SfPdfViewer(Context context) : base(context) { }
        public SfPdfViewer(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Toolbar Toolbar { get; } = new Toolbar();
        public byte[] Document { get; private set; }
        public int PageCount { get; private set; }
        public int PageNumber { get; private set; }

        public event EventHandler<PageChangedEventArgs> PageChanged;
        public event EventHandler<DocumentSaveInitiatedEventArgs> DocumentSaveInitiated;

        /// <summary>Loads a PDF: its /Type /Page objects are the pages, each page's text the strings its (uncompressed)
        /// content streams draw with Tj or TJ, a line each; then shows page 1.</summary>
        public void LoadDocument(Stream stream)
        {
            using var ms = new MemoryStream();
            stream.CopyTo(ms);
            Document = ms.ToArray();
            var text = System.Text.Encoding.Latin1.GetString(Document);
            var objects = new Dictionary<string, string>();
            foreach (Match o in Regex.Matches(text, @"(\d+)\s+0\s+obj(.*?)endobj", RegexOptions.Singleline)) objects[o.Groups[1].Value] = o.Groups[2].Value;
            var pages = objects.Values.Where(o => Regex.IsMatch(o, @"/Type\s*/Page(?!s)")).ToList();
            PageCount = Math.Max(1, pages.Count);
            RemoveAllViews();
            for (int p = 0; p < pages.Count; p++)
            {
                var page = p + 1;
                var contents = Regex.Match(pages[p], @"/Contents\s*(\[[^\]]*\]|\d+\s+0\s+R)").Groups[1].Value;
                foreach (Match reference in Regex.Matches(contents, @"(\d+)\s+0\s+R"))
                {
                    var content = Regex.Match(objects.GetValueOrDefault(reference.Groups[1].Value) ?? "", @"stream\r?\n(.*?)endstream", RegexOptions.Singleline).Groups[1].Value;
                    // Text in compressed content streams, such as FlateDecode ones, is not found,
                    // so those pages add no views. Syncfusion's viewer decodes and renders such
                    // pages.
                    foreach (Match shown in Regex.Matches(content, @"\((?:\\.|[^\\)])*\)\s*Tj|\[(?:\((?:\\.|[^\\)])*\)|[^\]])*\]\s*TJ", RegexOptions.Singleline))
                    {
                        var line = string.Concat(Regex.Matches(shown.Value, @"\(((?:\\.|[^\\)])*)\)").Select(m => Unescape(m.Groups[1].Value)));
                        var view = new TextView(Context) { Text = line };
                        view.Click += (s, e) => GoToPage(page);
                        AddView(view);
                    }
                }
            }
            GoToPage(1);
        }

        /// <summary>A PDF string's text: its escapes (\n, \(, \ddd octal, …) undone, its bytes read as WinAnsi, the fonts' encoding ("€" is 0x80).</summary>
        static string Unescape(string s) => System.Text.CodePagesEncodingProvider.Instance.GetEncoding(1252).GetString(System.Text.Encoding.Latin1.GetBytes(Regex.Replace(s, @"\\([0-7]{1,3}|.)", e => char.IsDigit(e.Groups[1].Value[0])
            ? ((char)Convert.ToInt32(e.Groups[1].Value, 8)).ToString() : e.Groups[1].Value switch { "n" => "\n", "r" => "\r", "t" => "\t", var c => c })));

        public void GoToPage(int pageNumber)
        {
            if (Document == null) return;
            PageNumber = Math.Max(1, Math.Min(pageNumber, PageCount));
            PageChanged?.Invoke(this, new PageChangedEventArgs(PageNumber, PageNumber == PageCount));
        }

        public void Unload() { Document = null; PageCount = PageNumber = 0; RemoveAllViews(); }

        /// <summary>The save button of the viewer's toolbar.</summary>
        public void Save()
        {
            if (Document != null) DocumentSaveInitiated?.Invoke(this, new DocumentSaveInitiatedEventArgs(new MemoryStream(Document)));
        }
    }
}

namespace Syncfusion.SfBusyIndicator.Android
{
    public class SfBusyIndicator : global::Android.Widget.FrameLayout
    {
        public SfBusyIndicator(Context context) : base(context) { }
        public SfBusyIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public bool IsBusy { get; set; }
        public string Title { get; set; }
    }
}

namespace OxyPlot.Xamarin.Android
{
    public class PlotView : View
    {
        public PlotView(Context context) : base(context) { }
        public PlotView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public OxyPlot.PlotModel Model { get; set; }
    }
}

namespace SkiaSharp.Views.Android
{
    public static class AndroidExtensions
    {
        public static SkiaSharp.SKBitmap ToSKBitmap(this global::Android.Graphics.Bitmap bitmap)
        {
            var sk = new SkiaSharp.SKBitmap(Math.Max(1, bitmap.Width), Math.Max(1, bitmap.Height));
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    sk.SetPixel(x, y, (SkiaSharp.SKColor)(uint)bitmap.GetPixel(x, y));
            return sk;
        }
    }
}

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
        void Init(Application application);
    }

    /// <summary>Follows the activity that was last created, started or resumed (through the Application's lifecycle
    /// callbacks); a destroyed one stays until another takes its place.</summary>
    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

        sealed class CurrentActivityImplementation : Java.Lang.Object, ICurrentActivity, Application.IActivityLifecycleCallbacks
        {
            WeakReference<Activity> _activity = new WeakReference<Activity>(null);
            public Activity Activity
            {
                get => _activity.TryGetTarget(out var a) ? a : null;
                set => _activity = new WeakReference<Activity>(value);
            }
            public void Init(Application application) => application.RegisterActivityLifecycleCallbacks(this);
            public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => Activity = activity;
            public void OnActivityResumed(Activity activity) => Activity = activity;
            public void OnActivityStarted(Activity activity) => Activity = activity;
            public void OnActivityPaused(Activity activity) { }
            public void OnActivityStopped(Activity activity) { }
            public void OnActivitySaveInstanceState(Activity activity, Bundle outState) { }
            public void OnActivityDestroyed(Activity activity) { }
        }
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }
        /// <summary>
        /// This stub only stores the activity it is given, so CurrentActivity does not follow later
        /// activities. Xamarin.Essentials' Platform.Init registers lifecycle callbacks on the
        /// activity's Application and tracks whichever activity is current.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;
    }

    public static class MainThread
    {
        public static bool IsMainThread => Looper.MainLooper.IsCurrentThread;
        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread) action();
            else Looper.MainLooper.Post(action);
        }
    }
}


namespace SplashscreenTK.Droid
{
    /// <summary>The native splash window shown at launch; Destroy takes it away.</summary>
    public static class SplashscreenManager
    {
        public static bool IsShowing { get; private set; } = true;
        public static void Destroy() => IsShowing = false;
    }
}

namespace Com.Buguroo.Bugfraudsdklib
{
    /// <summary>The anti-fraud SDK's session: it records what it is told while started (no server is contacted).</summary>
    public class BugFraudSdk : Java.Lang.Object
    {
        public bool IsStarted { get; private set; }
        public string UserId { get; private set; }
        public string SessionId { get; private set; }
        public string Position { get; private set; }
        public void Start(Context context) => IsStarted = true;
        public void Stop() => IsStarted = false;
        public void SetUserId(string userId) => UserId = userId;
        public void SetSessionId(string sessionId) => SessionId = sessionId;
        public void SetPosition(string position) => Position = position;
    }
}


namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static string AppSecret { get; private set; }
        public static IReadOnlyList<Type> Services { get; private set; } = new Type[0];
        public static bool Configured => AppSecret != null;
        public static void Start(string appSecret, params Type[] services) { AppSecret = appSecret; Services = services; }
    }
}

namespace Com.Adjust.Sdk
{
    public class AdjustConfig : Java.Lang.Object
    {
        public const string EnvironmentSandbox = "sandbox";
        public const string EnvironmentProduction = "production";
        public AdjustConfig(Context context, string appToken, string environment) { AppToken = appToken; Environment = environment; }
        public string AppToken { get; }
        public string Environment { get; }
    }

    public class AdjustEvent : Java.Lang.Object
    {
        public AdjustEvent(string eventToken) { EventToken = eventToken; }
        public string EventToken { get; }
        public IDictionary<string, string> CallbackParameters { get; } = new Dictionary<string, string>();
        public void AddCallbackParameter(string key, string value) => CallbackParameters[key] = value;
    }

    /// <summary>The attribution SDK: keeps its configuration, whether the app is resumed, and the events tracked.</summary>
    public static class Adjust
    {
        static readonly List<AdjustEvent> _tracked = new List<AdjustEvent>();
        public static AdjustConfig Config { get; private set; }
        public static bool IsResumed { get; private set; }
        public static IReadOnlyList<AdjustEvent> Tracked => _tracked;
        public static void OnCreate(AdjustConfig config) => Config = config;
        public static void OnResume() => IsResumed = true;
        public static void OnPause() => IsResumed = false;
        public static void TrackEvent(AdjustEvent e) { if (Config != null) _tracked.Add(e); }
    }
}

namespace Firebase
{
    public class FirebaseApp : Java.Lang.Object
    {
        public static FirebaseApp Instance { get; private set; }
        public static FirebaseApp InitializeApp(Context context) => Instance ??= new FirebaseApp();
    }
}

namespace Firebase.Iid
{
    public interface IInstanceIdResult { string Id { get; } string Token { get; } }

    /// <summary>The app instance's push token: made once and kept in the app's preferences.</summary>
    public class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        public Android.Gms.Tasks.Task GetInstanceId()
        {
            var prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            var token = prefs.GetString("firebase.token", null);
            // The token is a random GUID in hex made on the phone, and the Id is its first 11
            // characters. Firebase gets both from its servers, and a token made here is not one
            // FCM can deliver messages to.
            if (token == null) prefs.Edit().PutString("firebase.token", token = Guid.NewGuid().ToString("N")).Commit();
            return new Android.Gms.Tasks.Task(new Result(token.Substring(0, 11), token));
        }

        sealed class Result : Java.Lang.Object, IInstanceIdResult
        {
            public Result(string id, string token) { Id = id; Token = token; }
            public string Id { get; }
            public string Token { get; }
        }
    }
}

namespace Firebase.Messaging
{
    public class RemoteMessage : Java.Lang.Object
    {
        readonly Notification _notification;
        public RemoteMessage(IDictionary<string, string> data, string title = null, string body = null)
        {
            Data = data ?? new Dictionary<string, string>();
            if (title != null || body != null) _notification = new Notification(title, body);
        }
        public IDictionary<string, string> Data { get; }
        public Notification GetNotification() => _notification;

        public class Notification : Java.Lang.Object
        {
            internal Notification(string title, string body) { Title = title; Body = body; }
            public string Title { get; }
            public string Body { get; }
        }
    }

    /// <summary>
    /// Deliver makes a fresh instance for each message and calls OnMessageReceived on the caller's
    /// thread. Android keeps one running service, and FCM calls onMessageReceived on a background
    /// thread.
    /// </summary>
    public class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }

        /// <summary>A push message arrives: the app's messaging service (by type) is created and handed it.</summary>
        public static void Deliver(Type serviceType, RemoteMessage message)
            => ((FirebaseMessagingService)Activator.CreateInstance(serviceType)).OnMessageReceived(message);
    }
}
