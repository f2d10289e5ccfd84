// Stands in for Android.Views.Window, WindowManager.LayoutParams and ContextThemeWrapper (Mono.Android): the
// window holds the decor view (the root of a screen's view tree), its flags and the focused view.
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
    /// <summary>
    /// Keeps a window's decor view, attributes and focused view as plain state; setters only write
    /// fields and SetContentView replaces the decor frame's children.
    /// </summary>
    public enum WindowFeatures { OptionsPanel = 0, NoTitle = 1, ActionBar = 8, ActionBarOverlay = 9 }

    [Flags]
    public enum WindowManagerFlags { DimBehind = 2, KeepScreenOn = 128, Fullscreen = 1024, Secure = 8192, TranslucentStatus = 0x4000000, DrawsSystemBarBackgrounds = -2147483648 }

    [Flags]
    public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, AdjustResize = 16, AdjustPan = 32 }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
        public SoftInput SoftInputMode { get; set; }
        public WindowManagerFlags Flags { get; set; }
        public GravityFlags Gravity { get; set; }
        public float DimAmount { get; set; }
    }

    public class Window : Java.Lang.Object
    {
        View _focused;

        public Window(Context context)
        {
            Context = context;
            DecorView = new DecorFrame(context, this);
        }

        public Context Context { get; }
        public DecorFrame DecorView { get; }
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public Color StatusBarColor { get; private set; }
        public float Elevation { get; private set; }
        public Android.Graphics.Drawables.Drawable Background { get; private set; }
        public View CurrentFocus => _focused;

        /// <summary>The frame that holds the content (id android.R.id.content).</summary>
        public ViewGroup ContentFrame => DecorView;

        public void SetContentView(int layoutResId)
        {
            ContentFrame.RemoveAllViews();
            LayoutInflater.From(Context).Inflate(layoutResId, ContentFrame, true);
        }

        public void SetContentView(View view)
        {
            ContentFrame.RemoveAllViews();
            if (view != null) ContentFrame.AddView(view);
        }

        /// <summary>
        /// Always true, whenever called; Android returns whether the feature is supported and
        /// throws once content is added.
        /// </summary>
        public bool RequestFeature(WindowFeatures feature) => true;
        public void AddFlags(WindowManagerFlags flags) => Attributes.Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Attributes.Flags &= ~flags;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask);
        public void SetSoftInputMode(SoftInput mode) => Attributes.SoftInputMode = mode;
        public void SetStatusBarColor(Color color) => StatusBarColor = color;
        public void SetElevation(float elevation) => Elevation = elevation;
        public void SetDimAmount(float amount) => Attributes.DimAmount = amount;
        public void SetGravity(GravityFlags gravity) => Attributes.Gravity = gravity;
        public void SetLayout(int width, int height) { Attributes.Width = width; Attributes.Height = height; }
        public void SetBackgroundDrawableResource(int resId) => Background = new Android.Graphics.Drawables.ResourceDrawable(resId);
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable drawable) => Background = drawable;

        internal void SetFocus(View view)
        {
            if (_focused == view) return;
            var old = _focused;
            _focused = view;
            old?.SetFocused(false);
            view?.SetFocused(true);
        }

        public sealed class DecorFrame : Android.Widget.FrameLayout
        {
            /// <summary>
            /// The decor view itself takes the content id; on Android the content frame is a
            /// separate view inside it.
            /// </summary>
            internal DecorFrame(Context context, Window window) : base(context) { Window = window; Id = Android.Resource.Id.Content; }
            public Window Window { get; }
            internal readonly Android.OS.IBinder Token = new Android.OS.Binder();
        }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        readonly Context _base;
        protected ContextThemeWrapper() { }
        public ContextThemeWrapper(Context baseContext, int themeResId) { _base = baseContext; ThemeResId = themeResId; }
        public int ThemeResId { get; }
        public override Android.Content.Res.Resources Resources => _base?.Resources ?? base.Resources;
    }
}
