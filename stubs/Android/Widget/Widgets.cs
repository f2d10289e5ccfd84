// Stands in for the plain widgets of Android.Widget (Mono.Android): images, progress and seek bars, layouts,
// scroll views, date picker, search view, popup menu and toasts, with their state and events.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Widgets keep what they are given as properties; progress bars clamp progress into Min..Max
    /// and report changes through OnProgressRefresh, and popup menus and toasts hand their content
    /// to Android.Runtime.Phone rather than drawing anything.
    /// </summary>
    public enum ToastLength { Short = 0, Long = 1 }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }

        public Drawable Drawable { get; private set; }
        public Matrix ImageMatrix { get; set; } = new Matrix();
        public ScaleType Scale { get; private set; }
        public Color? ColorFilter { get; private set; }
        public int MaxHeight { get; private set; }
        public int MaxWidth { get; private set; }
        public GravityFlags ForegroundGravity { get; private set; }

        public void SetImageBitmap(Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable(bm);
        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        public void SetImageResource(int resId) => Drawable = resId == 0 ? null : new ResourceDrawable(resId);
        public void SetColorFilter(Color color) => ColorFilter = color;
        /// <summary>
        /// The mode is dropped and only the color kept; Android draws the color with the given
        /// mode.
        /// </summary>
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = color;
        public void SetScaleType(ScaleType scaleType) => Scale = scaleType;
        public void SetMaxHeight(int maxHeight) => MaxHeight = maxHeight;
        public void SetMaxWidth(int maxWidth) => MaxWidth = maxWidth;
        public void SetForegroundGravity(GravityFlags gravity) => ForegroundGravity = gravity;

        public sealed class ScaleType : Java.Lang.Object
        {
            ScaleType(string name) { Name = name; }
            public string Name { get; }
            public static readonly ScaleType Center = new ScaleType("CENTER");
            public static readonly ScaleType CenterCrop = new ScaleType("CENTER_CROP");
            public static readonly ScaleType FitXy = new ScaleType("FIT_XY");
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ProgressBar : View
    {
        int _progress, _max = 100, _min;

        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }

        public bool Indeterminate { get; set; }
        public Drawable ProgressDrawable { get; set; }

        public virtual int Max { get => _max; set { _max = Math.Max(value, _min); if (_progress > _max) Progress = _max; } }
        public virtual int Min { get => _min; set { _min = Math.Min(value, _max); if (_progress < _min) Progress = _min; } }

        public virtual int Progress
        {
            get => _progress;
            // Indeterminate is not checked; Android's ProgressBar ignores progress changes while
            // indeterminate.
            set => SetProgressInternal(value, false);
        }

        internal void SetProgressInternal(int value, bool fromUser)
        {
            value = Math.Max(_min, Math.Min(_max, value));
            if (value == _progress) return;
            _progress = value;
            OnProgressRefresh(value, fromUser);
        }

        internal virtual void OnProgressRefresh(int progress, bool fromUser) { }

        protected internal override void ApplyAttributes(IAttributeSet attrs)
        {
            base.ApplyAttributes(attrs);
            if (int.TryParse(attrs.GetAttributeValue("max"), out var max)) _max = max;
            if (int.TryParse(attrs.GetAttributeValue("progress"), out var p)) _progress = p;
        }
    }

    public class AbsSeekBar : ProgressBar
    {
        public AbsSeekBar(Context context) : base(context) { }
        public AbsSeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Drawable Thumb { get; set; } = new ColorDrawable(Color.White);
    }

    public class SeekBar : AbsSeekBar
    {
        public SeekBar(Context context) : base(context) { }
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public SeekBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        public event EventHandler<StartTrackingTouchEventArgs> StartTrackingTouch;
        public event EventHandler<StopTrackingTouchEventArgs> StopTrackingTouch;

        /// <summary>The user drags the thumb to <paramref name="progress"/>.</summary>
        public void Drag(int progress)
        {
            StartTrackingTouch?.Invoke(this, new StartTrackingTouchEventArgs(this));
            SetProgressInternal(progress, true);
            StopTrackingTouch?.Invoke(this, new StopTrackingTouchEventArgs(this));
        }

        internal override void OnProgressRefresh(int progress, bool fromUser)
            => ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, progress, fromUser));

        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser) { SeekBar = seekBar; Progress = progress; FromUser = fromUser; }
            public SeekBar SeekBar { get; }
            public int Progress { get; }
            public bool FromUser { get; }
        }

        public class StartTrackingTouchEventArgs : EventArgs { public StartTrackingTouchEventArgs(SeekBar s) { SeekBar = s; } public SeekBar SeekBar { get; } }
        public class StopTrackingTouchEventArgs : EventArgs { public StopTrackingTouchEventArgs(SeekBar s) { SeekBar = s; } public SeekBar SeekBar { get; } }
    }

    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            readonly Dictionary<LayoutRules, int> _rules = new Dictionary<LayoutRules, int>();
            public void AddRule(LayoutRules verb) => _rules[verb] = -1;
            public void AddRule(LayoutRules verb, int subject) => _rules[verb] = subject;
        }
    }

    public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15 }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }
        public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public DateTime DateTime { get; set; } = DateTime.Today;
        /// <summary>Milliseconds since the Unix epoch, as on Android.</summary>
        public long MaxDate { get; set; } = long.MaxValue;
        /// <summary>
        /// Both bounds default to the widest long values, and UpdateDate does not hold the date
        /// within them; Android's DatePicker has a bounded default range and clamps the date to its
        /// bounds.
        /// </summary>
        public long MinDate { get; set; } = long.MinValue;
        public int Year => DateTime.Year;
        public int Month => DateTime.Month - 1;
        public int DayOfMonth => DateTime.Day;
        public void UpdateDate(int year, int monthOfYear, int dayOfMonth) => DateTime = new DateTime(year, monthOfYear + 1, dayOfMonth);
    }

    public class SearchView : LinearLayout
    {
        public SearchView(Context context) : this(context, null) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs)
            => AddView(new ImageView(context) { Id = Android.Runtime.ResourceRegistry.GetId("id", "search_close_btn") }); // its clear button

        public string Query { get; private set; } = "";

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

        public void SetQuery(string query, bool submit)
        {
            Query = query ?? "";
            // Raised even when the query is unchanged; Android's SearchView reports a change only
            // when the text differs from the last one.
            QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(true, Query));
            // Submit is raised even for an empty or blank query; Android's SearchView submits only
            // a query that is not blank after trimming.
            if (submit) QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(true, Query));
        }

        public interface IOnQueryTextListener
        {
            bool OnQueryTextChange(string newText);
            bool OnQueryTextSubmit(string query);
        }

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText) { Handled = handled; NewText = newText; }
            public bool Handled { get; set; }
            public string NewText { get; }
        }

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query) { Handled = handled; Query = query; }
            public bool Handled { get; set; }
            public string Query { get; }
        }
    }

    /// <summary>A popup menu anchored to a view; Show makes it the host's open popup, whose items can be selected.</summary>
    public class PopupMenu : Java.Lang.Object
    {
        public PopupMenu(Context context, View anchor) { Context = context; Anchor = anchor; }
        public Context Context { get; }
        public View Anchor { get; }
        public IMenu Menu { get; } = new Android.Views.Menu();
        public MenuInflater MenuInflater => new MenuInflater(Context);
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
        public void Inflate(int menuRes) => MenuInflater.Inflate(menuRes, Menu);
        public void Show() => Android.Runtime.Phone.ShowPopup(Menu, item => MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(true, item)));
        public void Dismiss() => Android.Runtime.Phone.ShowPopup(null, null);

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }
    }

    public class Toast : Java.Lang.Object
    {
        Toast(string text, ToastLength duration) { Text = text; Duration = duration; }
        public string Text { get; private set; }
        public ToastLength Duration { get; set; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text, duration);
        public static Toast MakeText(Context context, Java.Lang.ICharSequence text, ToastLength duration) => new Toast(text?.ToString(), duration);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.Resources.GetString(resId), duration);
        public void SetText(string text) => Text = text;
        public void Show() => Android.Runtime.Phone.ShowToast(Text);
    }
}
