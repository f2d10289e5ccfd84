// Stands in for Android.Views.View and ViewGroup (Mono.Android): views keep their state (id, visibility,
// enabled, focus, tag, layout params, children) and raise their events; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    using Animation = Android.Views.Animations.Animation;

    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum DescendantFocusability { BeforeDescendants = 0x20000, AfterDescendants = 0x40000, BlockDescendants = 0x60000 }

    public enum ScrollbarStyles { InsideOverlay = 0, InsideInset = 0x1000000, OutsideOverlay = 0x2000000, OutsideInset = 0x3000000 }

    [Flags]
    public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 0x800003, End = 0x800005 }

    public class View : Java.Lang.Object
    {
        ViewStates _visibility;
        bool _enabled = true, _hasFocus;
        ViewTreeObserver _observer;
        IOnTouchListener _touchListener;
        IOnKeyListener _keyListener;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { if (attrs != null) ApplyAttributes(attrs); }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }

        public Context Context { get; }
        public IViewParent Parent { get; internal set; }
        /// <summary>
        /// An unset Id is 0 here, whereas Android's default is NO_ID (-1).
        /// </summary>
        public virtual int Id { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Clickable and Focusable start true, whereas a plain Android View starts with both false.
        /// </summary>
        public bool Clickable { get; set; } = true;
        public bool Focusable { get; set; } = true;
        public bool FocusableInTouchMode { get; set; }
        public bool Selected { get; set; }
        public bool Activated { get; set; }
        public bool Pressed { get; set; }
        public float Alpha { get; set; } = 1f;
        public float Elevation { get; set; }
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public Drawable Background { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public int MinimumHeight { get; private set; }
        public int ScrollX { get; private set; }
        public int ScrollY { get; private set; }
        public float GetX() => TranslationX;
        /// <summary>
        /// Sizes come only from the layout params, with no layout pass: match_parent and
        /// wrap_content give 0. Left and Top are always 0.
        /// </summary>
        public int Width => Math.Max(0, LayoutParameters?.Width ?? 0);
        public int Height => Math.Max(0, LayoutParameters?.Height ?? 0);
        public int MeasuredWidth => Width;
        public int MeasuredHeight => Height;
        public int Left => 0;
        public int Top => 0;
        public int Right => Width;
        public int Bottom => Height;
        public Animation Animation { get; private set; }
        public Android.OS.IBinder WindowToken => Root is Window.DecorFrame d ? d.Token : null;

        public virtual ViewStates Visibility
        {
            get => _visibility;
            set => _visibility = value;
        }

        public virtual bool Enabled
        {
            get => _enabled;
            set => _enabled = value;
        }

        /// <summary>Visible here and in every parent.</summary>
        public bool IsShown => Visibility == ViewStates.Visible && (Parent as View)?.IsShown != false;

        public View Root
        {
            get { View v = this; while (v.Parent is View p) v = p; return v; }
        }

        public bool HasFocus => _hasFocus;

        EventHandler _click;
        /// <summary>Adding a handler makes the view clickable, as setOnClickListener does.</summary>
        public event EventHandler Click { add { _click += value; Clickable = true; } remove => _click -= value; }
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<KeyEventArgs> KeyPress;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<ScrollChangeEventArgs> ScrollChange;

        internal bool HasClickHandlers => _click != null;

        /// <summary>Raises Click (as Android's performClick does); true if a handler ran.</summary>
        public virtual bool PerformClick()
        {
            if (_click == null) return false;
            _click(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Delivers a touch the way Android does: the touch listener, then the Touch event, then OnTouchEvent.</summary>
        public bool DispatchTouchEvent(MotionEvent e)
        {
            // The touch listener runs even when the view is disabled, whereas Android calls it
            // only for enabled views.
            if (_touchListener != null && _touchListener.OnTouch(this, e)) return true;
            if (Touch != null)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled) return true;
            }
            return OnTouchEvent(e);
        }

        /// <summary>
        /// Gives false and never clicks, whereas on Android a clickable view consumes the touch and
        /// calls performClick on ACTION_UP.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public bool DispatchKeyEvent(KeyEvent e)
        {
            if (_keyListener != null && _keyListener.OnKey(this, e.KeyCode, e)) return true;
            if (KeyPress != null)
            {
                var args = new KeyEventArgs(true, e.KeyCode, e);
                KeyPress(this, args);
                if (args.Handled) return true;
            }
            return OnKeyDownInternal(e);
        }

        internal virtual bool OnKeyDownInternal(KeyEvent e) => false;

        public void SetOnTouchListener(IOnTouchListener listener) => _touchListener = listener;
        public void SetOnKeyListener(IOnKeyListener listener) => _keyListener = listener;

        public bool RequestFocus()
        {
            // Ancestors' DescendantFocusability is not consulted, unlike Android, where
            // FOCUS_BLOCK_DESCENDANTS stops a child from taking focus.
            if (!Focusable || Visibility != ViewStates.Visible) return false;
            if (Root is Window.DecorFrame decor) decor.Window.SetFocus(this);
            else SetFocused(true);
            return true;
        }

        public void ClearFocus()
        {
            if (!_hasFocus) return;
            if (Root is Window.DecorFrame decor) decor.Window.SetFocus(null);
            else SetFocused(false);
        }

        internal void SetFocused(bool focused)
        {
            if (_hasFocus == focused) return;
            _hasFocus = focused;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true, focused));
        }

        public void ScrollTo(int x, int y)
        {
            int oldX = ScrollX, oldY = ScrollY;
            ScrollX = x; ScrollY = y;
            ScrollChange?.Invoke(this, new ScrollChangeEventArgs(this, x, y, oldX, oldY));
        }

        public virtual bool CanScrollVertically(int direction) => false;

        public ViewTreeObserver ViewTreeObserver => _observer ??= new ViewTreeObserver();

        public bool Post(Action action) { Android.OS.Looper.MainLooper.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Android.OS.Looper.MainLooper.Post(action, delayMillis); return true; }

        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void SetMinimumHeight(int minHeight) => MinimumHeight = minHeight;
        public void SetX(float x) => TranslationX = x;
        public void SetBackgroundColor(Android.Graphics.Color color) => Background = new ColorDrawable(color);
        public void SetBackgroundResource(int resid) => Background = resid == 0 ? null : new ResourceDrawable(resid);
        public void SetBackgroundDrawable(Drawable d) => Background = d;
        public void StartAnimation(Animation animation) { Animation = animation; animation?.Run(); }
        public void ClearAnimation() => Animation = null;
        /// <summary>
        /// No drawing, layout or measuring happens, so MeasuredWidth and MeasuredHeight stay equal
        /// to the layout params sizes.
        /// </summary>
        public void Invalidate() { }
        public void RequestLayout() { }
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) { }

        public View FindViewById(int id) => FindViewTraversal(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewTraversal(id);

        internal virtual View FindViewTraversal(int id) => id != 0 && Id == id ? this : null;

        /// <summary>Reads the standard XML attributes of a layout element into the view's state.</summary>
        protected internal virtual void ApplyAttributes(IAttributeSet attrs)
        {
            var id = attrs.GetAttributeValue("id");
            if (id != null) Id = Android.Runtime.ResourceRegistry.Resolve(id);
            switch (attrs.GetAttributeValue("visibility"))
            {
                case "gone": Visibility = ViewStates.Gone; break;
                case "invisible": Visibility = ViewStates.Invisible; break;
            }
            if (attrs.GetAttributeValue("enabled") == "false") Enabled = false;
            if (attrs.GetAttributeValue("clickable") is string c) Clickable = c == "true";
            if (attrs.GetAttributeValue("focusable") is string f) Focusable = f == "true";
            if (attrs.GetAttributeValue("tag") is string tag) Tag = tag;
        }

        public interface IOnTouchListener { bool OnTouch(View v, MotionEvent e); }
        public interface IOnKeyListener { bool OnKey(View v, Keycode keyCode, KeyEvent e); }
        public interface IOnClickListener { void OnClick(View v); }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
            public bool Handled { get; set; }
            public Keycode KeyCode { get; }
            public KeyEvent Event { get; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool handled, bool hasFocus) { Handled = handled; HasFocus = hasFocus; }
            public bool Handled { get; set; }
            public bool HasFocus { get; }
        }

        public static class MeasureSpec
        {
            /// <summary>
            /// Gives the size alone and drops the mode, whereas Android packs the mode into the top
            /// two bits.
            /// </summary>
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => size;
        }

        public class ScrollChangeEventArgs : EventArgs
        {
            public ScrollChangeEventArgs(View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY)
            { V = v; ScrollX = scrollX; ScrollY = scrollY; OldScrollX = oldScrollX; OldScrollY = oldScrollY; }
            public View V { get; }
            public int ScrollX { get; }
            public int ScrollY { get; }
            public int OldScrollX { get; }
            public int OldScrollY { get; }
        }
    }

    public enum MeasureSpecMode { Unspecified = 0, Exactly = 0x40000000, AtMost = -2147483648 }

    public interface IViewParent { }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }

        public int ChildCount => _children.Count;
        public IReadOnlyList<View> Children => _children;
        /// <summary>
        /// Starts at 0, which is none of the enum's values, whereas Android's ViewGroup default is
        /// BeforeDescendants.
        /// </summary>
        public DescendantFocusability DescendantFocusability { get; set; }
        public LayoutAnimationController LayoutAnimation { get; set; }
        public bool ClipToPadding { get; private set; } = true;

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        /// <summary>
        /// A child without layout params keeps null here, whereas Android gives it the group's
        /// default layout params.
        /// </summary>
        public virtual void AddView(View child) => AddView(child, -1);

        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.Parent = this;
            // An index past the end appends the child, whereas Android throws
            // IndexOutOfBoundsException.
            if (index < 0 || index > _children.Count) _children.Add(child); else _children.Insert(index, child);
        }

        public virtual void AddView(View child, LayoutParams parameters) { child.LayoutParameters = parameters; AddView(child); }

        public virtual void AddView(View child, int width, int height) => AddView(child, new LayoutParams(width, height));

        public virtual void RemoveView(View child)
        {
            if (!_children.Contains(child)) return;
            if (Root is Window.DecorFrame decor)
                for (var v = decor.Window.CurrentFocus; v != null; v = v.Parent as View)
                    if (v == child) { decor.Window.SetFocus(null); break; }
            _children.Remove(child);
            child.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var c in _children.ToList()) RemoveView(c);
        }

        public void SetClipToPadding(bool clip) => ClipToPadding = clip;

        internal override View FindViewTraversal(int id)
        {
            var self = base.FindViewTraversal(id);
            if (self != null) return self;
            foreach (var c in _children)
            {
                var v = c.FindViewTraversal(id);
                if (v != null) return v;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
        }
    }

    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        public event EventHandler GlobalLayout;
        internal void DispatchGlobalLayout() => GlobalLayout?.Invoke(this, EventArgs.Empty);
    }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public sealed class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action, float x = 0, float y = 0) { Action = action; X = x; Y = y; }
        public MotionEventActions Action { get; }
        public MotionEventActions ActionMasked => Action;
        public float X { get; }
        public float Y { get; }
        public float GetX() => X;
        public float GetY() => Y;
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent(action, x, y);
    }

    public enum KeyEventActions { Down = 0, Up = 1 }

    public enum Keycode { Unknown = 0, Back = 4, Enter = 66 }

    public sealed class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
        public static Keycode KeyCodeFromString(string symbolicName)
            => Enum.TryParse<Keycode>(symbolicName.Replace("KEYCODE_", ""), true, out var k) ? k : Keycode.Unknown;
    }
}
