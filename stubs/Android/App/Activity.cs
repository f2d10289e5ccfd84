// Stands in for Android.App.Activity and Application (Mono.Android): the lifecycle methods the runtime
// (Android.Runtime.Phone) calls as the activity stack changes, the window with its view tree, results, menus
// and permissions.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }

    public class Activity : ContextThemeWrapper
    {
        internal enum State { Initial, Created, Started, Resumed, Paused, Stopped, Destroyed }

        Window _window;
        ActionBar _actionBar;
        string _title;
        internal State LifeState;
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool BackTracking;
        internal bool FinishOnTouchOutside = true;

        public Activity() { }
        /// <summary>
        /// The handle and ownership arguments are ignored here, unlike Mono.Android, where this
        /// constructor wraps an existing Java peer.
        /// </summary>
        protected Activity(IntPtr handle, JniHandleOwnership transfer) { }

        public Intent Intent { get; set; }
        public Window Window => _window ??= new Window(this);
        public ActionBar ActionBar => _actionBar ??= new ActionBar(this);
        internal ActionBar ShownActionBar => _actionBar;
        public Application Application => Phone.Application;
        public View CurrentFocus => Window.CurrentFocus;
        public bool IsFinishing { get; internal set; }
        public ScreenOrientation RequestedOrientation { get; set; }
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public ComponentName ComponentName => new ComponentName(PackageName, GetType().FullName);

        public string Title
        {
            get => _title ?? Phone.ActivityLabel(GetType());
            set => _title = value;
        }

        public override Context ApplicationContext => Phone.Application;

        // As on Android, the base methods tell the Application's lifecycle callbacks.
        protected virtual void OnCreate(Bundle savedInstanceState) => Phone.Application?.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() => Phone.Application?.Dispatch(c => c.OnActivityStarted(this));
        protected virtual void OnRestart() { }
        protected virtual void OnResume() => Phone.Application?.Dispatch(c => c.OnActivityResumed(this));
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() => Phone.Application?.Dispatch(c => c.OnActivityPaused(this));
        protected virtual void OnStop() => Phone.Application?.Dispatch(c => c.OnActivityStopped(this));
        protected virtual void OnDestroy() => Phone.Application?.Dispatch(c => c.OnActivityDestroyed(this));
        /// <summary>
        /// Empty in this stub, unlike Android, whose base method saves the view hierarchy's state
        /// into the bundle.
        /// </summary>
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        /// <summary>Android starts tracking the back key here; the runtime then calls OnBackPressed.</summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back) return false;
            BackTracking = true;
            return true;
        }

        /// <summary>Asks for the activity to close; the runtime removes it from the stack on the UI thread.</summary>
        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Phone.FinishActivity(this);
        }

        public void FinishAffinity() => Phone.FinishAffinity(this);

        public override void StartActivity(Intent intent) => Phone.StartActivity(this, intent, -1);

        public void StartActivityForResult(Intent intent, int requestCode) => Phone.StartActivity(this, intent, requestCode);

        public void SetResult(Result resultCode) => SetResult(resultCode, null);

        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

        public void SetContentView(int layoutResId) => Window.SetContentView(layoutResId);
        public void SetContentView(View view) => Window.SetContentView(view);
        public View FindViewById(int id) => Window.DecorView.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread) action();
            else Looper.MainLooper.Post(action);
        }

        public bool RequestWindowFeature(WindowFeatures featureId) => Window.RequestFeature(featureId);
        /// <summary>
        /// Does nothing in this stub, unlike Android, which sets the enter and exit animations for
        /// the coming transition.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }
        public void InvalidateOptionsMenu() => Phone.InvalidateOptionsMenu(this);
        public void SetFinishOnTouchOutside(bool finish) => FinishOnTouchOutside = finish;
        public void RequestPermissions(string[] permissions, int requestCode) => Phone.RequestPermissions(permissions, r => OnRequestPermissionsResult(requestCode, permissions, r));

        /// <summary>
        /// OnCreate and OnPostCreate always get null here, so an activity never sees a saved
        /// bundle, unlike Android, which passes the saved state when it recreates an activity.
        /// </summary>
        internal void Create() { OnCreate(null); OnPostCreate(null); }
        internal void Start() => OnStart();
        internal void Restart() => OnRestart();
        internal void Resume() { OnResume(); OnPostResume(); }
        internal void Pause() => OnPause();
        internal void Stop() => OnStop();
        internal void Destroy() => OnDestroy();
        internal void NewIntent(Intent intent) { Intent = intent; OnNewIntent(intent); }
        internal void ActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        /// <summary>Lets subclasses (FragmentActivity) move their fragments along with the activity.</summary>
        internal virtual void DispatchState(State state) { }
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string package, string className) { PackageName = package; ClassName = className; }
        public string PackageName { get; }
        public string ClassName { get; }
    }

    public class Application : ContextWrapper
    {
        readonly List<IActivityLifecycleCallbacks> _callbacks = new List<IActivityLifecycleCallbacks>();

        public Application() { }
        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The running application object.</summary>
        public static Context Context => Phone.Application;

        /// <summary>The UI thread's context (Task continuations posted to it run on the UI thread).</summary>
        public static SynchronizationContext SynchronizationContext => Looper.MainLooper.SynchronizationContext;

        public override Context ApplicationContext => this;

        public virtual void OnCreate() { }
        public virtual void OnTrimMemory(TrimMemory level) { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => _callbacks.Add(callback);

        internal void Dispatch(Action<IActivityLifecycleCallbacks> call)
        {
            foreach (var c in _callbacks.ToArray()) call(c);
        }

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityStarted(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityStopped(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityDestroyed(Activity activity);
        }
    }

    public class Service : ContextWrapper
    {
        public Service() { }
        public Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
    }

    public class ActionBar : Java.Lang.Object
    {
        readonly Activity _activity;
        internal ActionBar(Activity activity) { _activity = activity; }
        public string Title { get => _activity.Title; set => _activity.Title = value; }
        public float Elevation { get; set; }
        public View CustomView { get; private set; }
        public Android.Graphics.Drawables.Drawable Background { get; private set; }
        public bool DisplayHomeAsUp { get; private set; }
        public bool DisplayShowCustom { get; private set; }
        public bool DisplayShowHome { get; private set; } = true;
        public bool DisplayShowTitle { get; private set; } = true;
        public bool IsShowing { get; private set; } = true;
        public void SetCustomView(View view) => CustomView = view;
        public void SetCustomView(int resId) => CustomView = _activity.LayoutInflater.Inflate(resId, null);
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) => Background = d;
        public void SetDisplayHomeAsUpEnabled(bool value) => DisplayHomeAsUp = value;
        public void SetDisplayShowCustomEnabled(bool value) => DisplayShowCustom = value;
        public void SetDisplayShowHomeEnabled(bool value) => DisplayShowHome = value;
        public void SetDisplayShowTitleEnabled(bool value) => DisplayShowTitle = value;
        public void SetDisplayUseLogoEnabled(bool value) { }
        public void SetHomeButtonEnabled(bool value) { }
        public void Hide() => IsShowing = false;
        public void Show() => IsShowing = true;
    }
}
