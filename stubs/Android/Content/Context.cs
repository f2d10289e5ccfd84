// Stands in for Android.Content.Context and ContextWrapper (Mono.Android): services, resources, preferences and
// StartActivity, answered by the host runtime.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0, Append = 32768 }

    public enum TrimMemory { Complete = 80, Moderate = 60, Background = 40, UiHidden = 20, RunningCritical = 15, RunningLow = 10, RunningModerate = 5 }

    public abstract class Context : Java.Lang.Object
    {
        public const string ClipboardService = "clipboard";
        public const string ConnectivityService = "connectivity";
        public const string FingerprintService = "fingerprint";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string KeyguardService = "keyguard";

        protected Context() { }
        protected Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        public virtual Context ApplicationContext => Application.Context;
        public virtual string PackageName => Android.Runtime.Phone.PackageName;
        public virtual Resources Resources => Resources.System;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual Looper MainLooper => Looper.MainLooper;

        public virtual Java.Lang.Object GetSystemService(string name) => Android.Runtime.Phone.GetSystemService(this, name);

        public Java.Lang.Object GetSystemService(Java.Lang.Class serviceClass)
        {
            foreach (var name in new[] { InputMethodService, LayoutInflaterService, ClipboardService, ConnectivityService, LocationService, NotificationService, FingerprintService, KeyguardService })
                if (GetSystemService(name) is Java.Lang.Object service && Java.Lang.Class.FromType(service.GetType()).Name == serviceClass.Name) return service;
            return null;
        }

        public virtual void StartActivity(Intent intent) => Android.Runtime.Phone.StartActivity(this as Activity, intent, -1);

        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

        public string GetString(int resId) => Resources.GetString(resId);
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }
        public ContextWrapper(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public sealed class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();
    }

    public interface IDialogInterface
    {
        void Dismiss();
        void Cancel();
    }

    public interface IDialogInterfaceOnClickListener
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public sealed class ClipboardManager : Java.Lang.Object
    {
        public string Text { get; set; }
    }

    [Flags]
    public enum ActivityFlags
    {
        NoHistory = 0x40000000,
        SingleTop = 0x20000000,
        NewTask = 0x10000000,
        ClearTop = 0x04000000,
        NoAnimation = 0x00010000,
        ClearTask = 0x00008000,
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }

    public enum ScreenOrientation { Unspecified = -1, Portrait = 1 }

    public sealed class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
        public string PackageName { get; set; }
    }

    [Flags]
    public enum PackageInfoFlags { Activities = 1 }

    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Android.Runtime.Phone.PackageName) throw new NameNotFoundException(packageName);
            return new PackageInfo { PackageName = packageName, VersionName = Android.Runtime.Phone.VersionName };
        }

        public PackageInfo GetPackageInfo(string packageName, int flags) => GetPackageInfo(packageName, (PackageInfoFlags)flags);

        public class NameNotFoundException : Android.Util.AndroidException
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}
