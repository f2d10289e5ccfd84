// Stands in for the support libraries the app uses (Android.Support.V7.Widget with RecyclerView, V4 Content/
// Text/Widget helpers, Design and ConstraintLayout): a RecyclerView builds one view holder per item (no
// recycling) in a layout pass posted after the adapter is set or reports a change.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        Adapter _adapter;
        bool _layoutPending;
        readonly List<ViewHolder> _holders = new List<ViewHolder>();
        readonly List<OnScrollListener> _scrollListeners = new List<OnScrollListener>();

        public const int NoPosition = -1;
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RecyclerView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }

        internal LayoutManager Layout { get; private set; }
        public Adapter GetAdapter() => _adapter;
        public void SetLayoutManager(LayoutManager layout) { Layout = layout; RequestRows(); }

        /// <summary>The holders of the last layout pass, one per item in adapter order.</summary>
        public IReadOnlyList<ViewHolder> Holders => _holders;

        public void SetAdapter(Adapter adapter)
        {
            if (_adapter != null) _adapter.Owners.Remove(this);
            _adapter = adapter;
            adapter?.Owners.Add(this);
            RequestRows();
        }

        public void AddOnScrollListener(OnScrollListener listener) => _scrollListeners.Add(listener);

        /// <summary>
        /// ScrollY here holds the item position last set by ScrollToPosition, not a pixel offset,
        /// so the list can scroll down until it reaches the last item.
        /// </summary>
        public override bool CanScrollVertically(int direction) => direction < 0 ? ScrollY > 0 : ScrollY < _holders.Count - 1;

        /// <summary>The user scrolls to the item at <paramref name="position"/> (drag, then idle).</summary>
        public void ScrollToPosition(int position)
        {
            foreach (var l in _scrollListeners.ToArray()) l.OnScrollStateChanged(this, ScrollStateDragging);
            ScrollTo(0, position);
            foreach (var l in _scrollListeners.ToArray()) { l.OnScrolled(this, 0, position); l.OnScrollStateChanged(this, ScrollStateIdle); }
        }

        public ViewHolder FindContainingViewHolder(View view) => _holders.FirstOrDefault(h => h.ItemView == view);

        internal void RequestRows()
        {
            if (_layoutPending) return;
            _layoutPending = true;
            Post(() => { _layoutPending = false; LayoutRows(); });
        }

        void LayoutRows()
        {
            // Every holder goes through OnViewRecycled and is then dropped, so each pass creates
            // and binds a new holder for every item.
            foreach (var h in _holders) _adapter?.OnViewRecycled(h);
            RemoveAllViews();
            _holders.Clear();
            if (_adapter == null || Layout == null) return;
            for (int i = 0; i < _adapter.ItemCount; i++) AddHolder(i);
        }

        void AddHolder(int position)
        {
            var holder = _adapter.OnCreateViewHolder(this, _adapter.GetItemViewType(position));
            holder.Position = position;
            holder.Owner = this;
            _adapter.OnBindViewHolder(holder, position);
            if (holder.ItemView.Parent is ViewGroup p) p.RemoveView(holder.ItemView);
            AddView(holder.ItemView, position);
            _holders.Insert(position, holder);
        }

        internal void ItemChanged(int position)
        {
            // Rebinds the row at once, where RecyclerView waits for its next layout pass. A
            // position out of range falls back to a full relayout.
            if (_layoutPending || position < 0 || position >= _holders.Count) { RequestRows(); return; }
            _adapter.OnBindViewHolder(_holders[position], position);
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Owners = new List<RecyclerView>();

            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => -1;
            public virtual void OnViewRecycled(Java.Lang.Object holder) { }
            public void NotifyDataSetChanged() { foreach (var o in Owners) o.RequestRows(); }
            public void NotifyItemChanged(int position) { foreach (var o in Owners) o.ItemChanged(position); }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            internal int Position = -1;
            internal RecyclerView Owner;

            protected ViewHolder(View itemView) { ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException("itemView may not be null"); }

            public View ItemView { get; }
            public int AdapterPosition => Owner != null && Owner._holders.Contains(this) ? Owner._holders.IndexOf(this) : -1;
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
        }

        public abstract class LayoutManager : Java.Lang.Object { }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Vertical = 1, Horizontal = 0;
        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }
        public int Orientation { get; set; }
        public bool ReverseLayout { get; set; }
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }
        public int SpanCount { get; set; }
    }

    public class AppCompatTextView : TextView
    {
        public AppCompatTextView(Context context) : base(context) { }
        public AppCompatTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class AppCompatEditText : EditText
    {
        public AppCompatEditText(Context context) : base(context) { }
        public AppCompatEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class AppCompatCheckBox : CheckBox
    {
        public AppCompatCheckBox(Context context) : base(context) { }
        public AppCompatCheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class AppCompatSeekBar : SeekBar
    {
        public AppCompatSeekBar(Context context) : base(context) { }
        public AppCompatSeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class PopupMenu : Android.Widget.PopupMenu
    {
        public PopupMenu(Context context, View anchor) : base(context, anchor) { }
    }
}


namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id);
        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
        /// <summary>
        /// The permission name is ignored: every permission gets the same answer from the
        /// Phone.GrantPermissions switch.
        /// </summary>
        public static Permission CheckSelfPermission(Context context, string permission)
            => Android.Runtime.Phone.GrantPermissions ? Permission.Granted : Permission.Denied;
    }
}

namespace Android.Support.V4.Content.Res
{
    public static class ResourcesCompat
    {
        public static Drawable GetDrawable(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetDrawable(id);
    }
}

namespace Android.Support.V4.Text
{
    public static class HtmlCompat
    {
        public const int FromHtmlModeLegacy = 0;
        public static Android.Text.ISpanned FromHtml(string source, int flags) => Android.Text.Html.FromHtml(source);
    }
}

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public static class ActivityCompat
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
        /// <summary>
        /// Always false, where Android gives true after the user has denied the permission without
        /// choosing not to be asked again.
        /// </summary>
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) => false;
    }

    /// <summary>Opens and closes the drawer from the action bar's home button and passes the drawer's changes on.</summary>
    public class ActionBarDrawerToggle : Java.Lang.Object, Android.Support.V4.Widget.DrawerLayout.IDrawerListener
    {
        readonly Android.Support.V4.Widget.DrawerLayout _drawer;
        public ActionBarDrawerToggle(Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        { _drawer = drawerLayout; }
        public bool DrawerIndicatorEnabled { get; set; } = true;
        public bool IsOpen => _drawer.IsDrawerOpen((int)GravityFlags.Start);
        public virtual void OnDrawerOpened(View drawerView) { }
        public virtual void OnDrawerClosed(View drawerView) { }
        public virtual void OnDrawerSlide(View drawerView, float slideOffset) { }
        public virtual void OnDrawerStateChanged(int newState) { }
        public void SyncState() { }
        public void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item == null || item.ItemId != Android.Resource.Id.Home || !DrawerIndicatorEnabled) return false;
            if (IsOpen) _drawer.CloseDrawer((int)GravityFlags.Start); else _drawer.OpenDrawer((int)GravityFlags.Start);
            return true;
        }
    }

    public class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            string _title, _text;
            PendingIntent _intent;
            bool _autoCancel;
            /// <summary>
            /// The context and channel id are dropped, and SetSmallIcon and SetShowWhen keep
            /// nothing; only the title, text, content intent and auto-cancel reach the
            /// Notification.
            /// </summary>
            public Builder(Context context, string channelId) { }
            public Builder SetContentTitle(string title) { _title = title; return this; }
            public Builder SetContentText(string text) { _text = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { _intent = intent; return this; }
            public Builder SetAutoCancel(bool autoCancel) { _autoCancel = autoCancel; return this; }
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetShowWhen(bool show) => this;
            public Notification Build() => new Notification(_title, _text, _intent, _autoCancel);
        }
    }
}

namespace Android.Support.V4.Widget
{
    using View = Android.Views.View;

    public class DrawerLayout : ViewGroup
    {
        readonly List<IDrawerListener> _listeners = new List<IDrawerListener>();
        readonly HashSet<int> _open = new HashSet<int>();
        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public void AddDrawerListener(IDrawerListener listener) => _listeners.Add(listener);
        /// <summary>
        /// Gravity is matched as given, so Start and Left count as different drawers, while
        /// DrawerLayout resolves them by layout direction.
        /// </summary>
        public bool IsDrawerOpen(int gravity) => _open.Contains(gravity);
        /// <summary>
        /// Opens at once and passes the layout itself as drawerView. DrawerLayout instead animates,
        /// reports slides and state changes, and passes the drawer child.
        /// </summary>
        public void OpenDrawer(int gravity) { if (_open.Add(gravity)) foreach (var l in _listeners.ToArray()) l.OnDrawerOpened(this); }
        /// <summary>
        /// The view is ignored and the Start drawer opens, where DrawerLayout uses the drawer
        /// gravity of the given view.
        /// </summary>
        public void OpenDrawer(View drawerView) => OpenDrawer((int)GravityFlags.Start);
        public void CloseDrawer(int gravity) { if (_open.Remove(gravity)) foreach (var l in _listeners.ToArray()) l.OnDrawerClosed(this); }
        public void CloseDrawer(View drawerView) => CloseDrawer((int)GravityFlags.Start);
        public interface IDrawerListener
        {
            void OnDrawerOpened(View drawerView);
            void OnDrawerClosed(View drawerView);
            void OnDrawerSlide(View drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }
    }
}

namespace Android.Support.Design.Widget
{
    /// <summary>Tabs set up with a pager: one tab for each page, titled as the adapter titles it and selected while its
    /// page shows; a tap on a tab shows its page. The tabs follow the adapter's changes and the pager's page.</summary>
    public class TabLayout : FrameLayout
    {
        public TabLayout(Context context) : base(context) { }
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Android.Support.V4.View.ViewPager ViewPager { get; private set; }

        public void SetupWithViewPager(Android.Support.V4.View.ViewPager viewPager)
        {
            ViewPager = viewPager;
            viewPager.Adapter.Changed += Populate;
            viewPager.PageSelected += (s, e) => Populate();
            Populate();
        }

        void Populate()
        {
            RemoveAllViews();
            for (int i = 0; i < ViewPager.Adapter.Count; i++)
            {
                var position = i;
                var tab = new Tab(Context) { Text = ViewPager.Adapter.GetPageTitleFormatted(i)?.ToString() ?? "", Selected = i == ViewPager.CurrentItem };
                tab.Click += (s, e) => ViewPager.CurrentItem = position;
                AddView(tab);
            }
        }

        /// <summary>A tab of the layout.</summary>
        sealed class Tab : TextView
        {
            public Tab(Context context) : base(context) { }
        }
    }

    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context) { }
        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public string Hint { get; set; }
        public string Error { get; set; }
    }

    public class TextInputEditText : EditText
    {
        public TextInputEditText(Context context) : base(context) { }
        public TextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Android.Support.Constraints
{
    public class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context context) : base(context) { }
        public ConstraintLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        internal readonly Dictionary<(int id, int side), (int target, int targetSide)> Constraints = new Dictionary<(int, int), (int, int)>();
    }

    /// <summary>Constraints between views by id and side, copied from and applied to a ConstraintLayout.</summary>
    public class ConstraintSet : Java.Lang.Object
    {
        public const int Top = 3, Bottom = 4, Left = 1, Right = 2;
        readonly Dictionary<(int id, int side), (int target, int targetSide)> _constraints = new Dictionary<(int, int), (int, int)>();
        public void Clone(ConstraintLayout layout) { _constraints.Clear(); foreach (var kv in layout.Constraints) _constraints[kv.Key] = kv.Value; }
        public void Connect(int startId, int startSide, int endId, int endSide) => _constraints[(startId, startSide)] = (endId, endSide);
        /// <summary>
        /// The margin is dropped, unlike ConstraintSet, which keeps it with the connection.
        /// </summary>
        public void Connect(int startId, int startSide, int endId, int endSide, int margin) => Connect(startId, startSide, endId, endSide);
        public void ApplyTo(ConstraintLayout layout) { layout.Constraints.Clear(); foreach (var kv in _constraints) layout.Constraints[kv.Key] = kv.Value; }
    }
}

namespace Android.Support.Graphics.Drawable
{
    public class VectorDrawableCompat : Android.Graphics.Drawables.Drawable { }
}
