// Stands in for the rest of Android.App and friends that the app names (Mono.Android): the manifest attributes,
// notifications, Android.App.Fragment, the platform's R (Android.Resource) and Manifest.permission, the process
// lifecycle (Android.Arch.Lifecycle), ObjectAnimator and the media scanner.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataPathPrefix { get; set; }
        public bool AutoVerify { get; set; }
    }

    /// <summary>The platform Fragment (android.app.Fragment); the app only derives from it.</summary>
    public class Fragment : Java.Lang.Object
    {
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
    }

    public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4 }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
    }

    public class Notification : Java.Lang.Object
    {
        internal Notification(string title, string text, PendingIntent contentIntent, bool autoCancel) { Title = title; Text = text; ContentIntent = contentIntent; AutoCancel = autoCancel; }
        public string Title { get; }
        public string Text { get; }
        public PendingIntent ContentIntent { get; }
        public bool AutoCancel { get; }
    }

    /// <summary>Posted notifications by id; the host can list them and open one (its content intent).</summary>
    public class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Instance = new NotificationManager();
        readonly Dictionary<string, NotificationChannel> _channels = new Dictionary<string, NotificationChannel>();
        readonly Dictionary<int, Notification> _posted = new Dictionary<int, Notification>();

        public static NotificationManager FromContext(Context context) => Instance;
        public IReadOnlyDictionary<int, Notification> Posted => _posted;
        public void CreateNotificationChannel(NotificationChannel channel) => _channels[channel.Id] = channel;
        public void Notify(int id, Notification notification) => _posted[id] = notification;
        public void Cancel(int id) => _posted.Remove(id);

        /// <summary>The user taps a notification: its intent is sent; an auto-cancel one goes away.</summary>
        public void Open(int id)
        {
            var n = _posted[id];
            if (n.AutoCancel) _posted.Remove(id);
            n.ContentIntent?.Send();
        }
    }

    [Flags]
    public enum PendingIntentFlags { OneShot = 0x40000000, UpdateCurrent = 0x08000000 }

    public class PendingIntent : Java.Lang.Object
    {
        readonly Context _context;
        readonly Intent _intent;
        PendingIntent(Context context, Intent intent) { _context = context; _intent = intent; }
        /// <summary>
        /// The request code and flags are ignored here, unlike Android, which uses them to match an
        /// existing PendingIntent and to update it (UpdateCurrent) or allow a single send
        /// (OneShot).
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent);
        public void Send() => Android.Runtime.Phone.StartActivity(null, new Intent(_intent), -1);
    }
}

namespace Android
{
    /// <summary>The platform's own resources (android.R).</summary>
    public sealed class Resource
    {
        public sealed class Id { public const int Home = 16908332; public const int Content = 16908290; }
        public sealed class Color { public const int Transparent = 17170445; }
    }

    public sealed class Manifest
    {
        public sealed class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string UseFingerprint = "android.permission.USE_FINGERPRINT";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}

namespace Android.Arch.Lifecycle
{
    public interface ILifecycleObserver { }

    public interface ILifecycleOwner { Lifecycle Lifecycle { get; } }

    /// <summary>Calls the observers' methods marked [Lifecycle.Event.OnStart]/[OnStop] when the app comes to or leaves the foreground.</summary>
    public class Lifecycle : Java.Lang.Object
    {
        readonly List<ILifecycleObserver> _observers = new List<ILifecycleObserver>();

        public void AddObserver(ILifecycleObserver observer) => _observers.Add(observer);

        /// <summary>
        /// An observer added while the app is already in the foreground gets no OnStart call here,
        /// unlike AndroidX, which brings a new observer up to the current lifecycle state.
        /// </summary>
        internal void Dispatch(Type eventAttribute)
        {
            foreach (var o in _observers.ToArray())
                foreach (var m in o.GetType().GetMethods().Where(m => m.IsDefined(eventAttribute)))
                    m.Invoke(o, null);
        }

        public sealed class Event
        {
            [AttributeUsage(AttributeTargets.Method)] public sealed class OnStartAttribute : Attribute { }
            [AttributeUsage(AttributeTargets.Method)] public sealed class OnStopAttribute : Attribute { }
        }
    }

    public class ProcessLifecycleOwner : Java.Lang.Object, ILifecycleOwner
    {
        static ProcessLifecycleOwner _instance;
        ProcessLifecycleOwner()
        {
            Android.Runtime.Phone.ForegroundChanged += up => Lifecycle.Dispatch(up ? typeof(Lifecycle.Event.OnStartAttribute) : typeof(Lifecycle.Event.OnStopAttribute));
        }
        public Lifecycle Lifecycle { get; } = new Lifecycle();
        public static ILifecycleOwner Get() => _instance ??= new ProcessLifecycleOwner();
        internal static void Reset() => _instance = null;
    }
}

namespace Android.Animation
{
    /// <summary>Animates an int property: the end value is set when the animation ends (at once, nothing is drawn).</summary>
    public class ObjectAnimator : Java.Lang.Object
    {
        readonly object _target;
        readonly string _property;
        readonly int[] _values;
        ObjectAnimator(object target, string property, int[] values) { _target = target; _property = property; _values = values; }
        public long Duration { get; private set; }
        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values) => new ObjectAnimator(target, propertyName, values);
        public ObjectAnimator SetDuration(long duration) { Duration = duration; return this; }
        public void Start()
        {
            // The target is found through a writable int C# property matched by name without
            // regard to case, unlike Android, which calls a set method named after the property.
            var prop = _target.GetType().GetProperties().FirstOrDefault(p => string.Equals(p.Name, _property, StringComparison.OrdinalIgnoreCase) && p.PropertyType == typeof(int) && p.CanWrite);
            if (prop != null && _values.Length > 0) Looper.MainLooper.Post(() => prop.SetValue(_target, _values[_values.Length - 1]), Duration);
        }
    }
}

namespace Android.Media
{
    public static class MediaScannerConnection
    {
        public static IReadOnlyList<string> Scanned => _scanned;
        static readonly List<string> _scanned = new List<string>();
        /// <summary>
        /// The MIME types and the callback are ignored here, unlike Android, which scans each file
        /// and reports each one to the callback when it is done.
        /// </summary>
        public static void ScanFile(Context context, string[] paths, string[] mimeTypes, object callback) => _scanned.AddRange(paths);
    }
}
