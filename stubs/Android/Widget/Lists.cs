// Stands in for the adapter views of Android.Widget (Mono.Android): ListView, GridView, ExpandableListView, Spinner
// and their adapters. A list builds one row view per item (no recycling) in a layout pass posted to the UI
// thread after the adapter is set or reports a change; the host lists and taps those rows.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Adapter views build one row view per adapter item, never passing a view to reuse, in a
    /// layout pass that RequestRows posts at most once until it runs; an adapter's change notice
    /// reaches the view through the registered Observer.
    /// </summary>
    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        void RegisterDataSetObserver(DataSetObserver observer);
        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    public interface IListAdapter : IAdapter { }

    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly DataSetObservable _observers = new DataSetObservable();

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual bool HasStableIds => false;
        public virtual int GetItemViewType(int position) => 0;
        public void RegisterDataSetObserver(DataSetObserver observer) => _observers.RegisterObserver(observer);
        public void UnregisterDataSetObserver(DataSetObserver observer) => _observers.UnregisterObserver(observer);
        public virtual void NotifyDataSetChanged() => _observers.NotifyChanged();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => null;
    }

    public interface IExpandableListAdapter
    {
        int GroupCount { get; }
        int GetChildrenCount(int groupPosition);
        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        void RegisterDataSetObserver(DataSetObserver observer);
    }

    public abstract class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        readonly DataSetObservable _observers = new DataSetObservable();

        public abstract int GroupCount { get; }
        public abstract bool HasStableIds { get; }
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);
        public void RegisterDataSetObserver(DataSetObserver observer) => _observers.RegisterObserver(observer);
        public virtual void NotifyDataSetChanged() => _observers.NotifyChanged();
    }

    /// <summary>A view whose rows come from an adapter; the rows are rebuilt in a posted layout pass.</summary>
    public abstract class AdapterView : ViewGroup
    {
        bool _layoutPending;
        readonly List<(View view, int position)> _rows = new List<(View, int)>();

        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        /// <summary>The row views of the last layout pass, with their adapter positions.</summary>
        public IReadOnlyList<(View view, int position)> Rows => _rows;

        internal void RequestRows()
        {
            if (_layoutPending) return;
            _layoutPending = true;
            Post(() => { _layoutPending = false; Layout(); });
        }

        void Layout()
        {
            RemoveAllViews();
            _rows.Clear();
            foreach (var (view, position) in BuildRows())
            {
                AddView(view);
                _rows.Add((view, position));
            }
        }

        internal abstract IEnumerable<(View view, int position)> BuildRows();

        internal virtual long ItemIdAt(int position) => position;

        /// <summary>Taps the row at <paramref name="position"/>: the row's own click handlers if it has any, else ItemClick.</summary>
        public virtual bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null) return false;
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        internal void RaiseItemSelected(View view, int position, long id)
            => ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, view, position, id));

        internal sealed class Observer : DataSetObserver
        {
            readonly AdapterView _owner;
            public Observer(AdapterView owner) { _owner = owner; }
            public override void OnChanged() => _owner.RequestRows();
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        T _adapter;

        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public virtual T Adapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                // Android unregisters its observer from the previous adapter; here the old adapter
                // keeps its observer, so its change notices still rebuild this view.
                value?.RegisterDataSetObserver(new Observer(this));
                RequestRows();
            }
        }

        internal override IEnumerable<(View view, int position)> BuildRows()
        {
            if (_adapter == null) yield break;
            for (int i = 0; i < _adapter.Count; i++) yield return (_adapter.GetView(i, null, this), i);
        }

        internal override long ItemIdAt(int position) => _adapter.GetItemId(position);
    }

    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ExpandableListView : ListView
    {
        IExpandableListAdapter _expandable;
        readonly HashSet<int> _expanded = new HashSet<int>();

        public ExpandableListView(Context context) : base(context) { }
        public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<GroupClickEventArgs> GroupClick;
        public event EventHandler<ChildClickEventArgs> ChildClick;

        public Android.Graphics.Drawables.Drawable GroupIndicator { get; private set; }

        public void SetAdapter(IExpandableListAdapter adapter)
        {
            _expandable = adapter;
            adapter?.RegisterDataSetObserver(new Observer(this));
            RequestRows();
        }

        public void SetGroupIndicator(Android.Graphics.Drawables.Drawable groupIndicator) => GroupIndicator = groupIndicator;
        public bool IsGroupExpanded(int groupPosition) => _expanded.Contains(groupPosition);
        public bool ExpandGroup(int groupPosition) { var r = _expanded.Add(groupPosition); RequestRows(); return r; }
        public bool CollapseGroup(int groupPosition) { var r = _expanded.Remove(groupPosition); RequestRows(); return r; }

        /// <summary>Flat positions: a group is <c>group &lt;&lt; 16 | 0xFFFF</c>, a child <c>group &lt;&lt; 16 | child</c>.</summary>
        internal override IEnumerable<(View view, int position)> BuildRows()
        {
            if (_expandable == null) yield break;
            for (int g = 0; g < _expandable.GroupCount; g++)
            {
                var open = _expanded.Contains(g);
                // A row's position packs group and child instead of being its flat index in the
                // list as on Android: group 2 gives 0x2FFFF, its child 3 gives 0x20003.
                yield return (_expandable.GetGroupView(g, open, null, this), g << 16 | 0xFFFF);
                if (!open) continue;
                var n = _expandable.GetChildrenCount(g);
                for (int c = 0; c < n; c++) yield return (_expandable.GetChildView(g, c, c == n - 1, null, this), g << 16 | c);
            }
        }

        internal override long ItemIdAt(int position) => position;

        public override bool PerformItemClick(View view, int position, long id)
        {
            int group = position >> 16, child = position & 0xFFFF;
            if (child == 0xFFFF)
            {
                var args = new GroupClickEventArgs(this, view, group, id);
                GroupClick?.Invoke(this, args);
                if (!args.Handled) { if (IsGroupExpanded(group)) CollapseGroup(group); else ExpandGroup(group); }
                return true;
            }
            if (ChildClick == null) return false;
            ChildClick(this, new ChildClickEventArgs(this, view, group, child, id));
            return true;
        }

        public class GroupClickEventArgs : EventArgs
        {
            public GroupClickEventArgs(ExpandableListView parent, View clickedView, int groupPosition, long id) { Parent = parent; ClickedView = clickedView; GroupPosition = groupPosition; Id = id; }
            public ExpandableListView Parent { get; }
            public View ClickedView { get; }
            public int GroupPosition { get; }
            public long Id { get; }
            public bool Handled { get; set; }
        }

        public class ChildClickEventArgs : EventArgs
        {
            public ChildClickEventArgs(ExpandableListView parent, View clickedView, int groupPosition, int childPosition, long id) { Parent = parent; ClickedView = clickedView; GroupPosition = groupPosition; ChildPosition = childPosition; Id = id; }
            public ExpandableListView Parent { get; }
            public View ClickedView { get; }
            public int GroupPosition { get; }
            public int ChildPosition { get; }
            public long Id { get; }
            public bool Handled { get; set; }
        }
    }

    public class Spinner : AdapterView<ISpinnerAdapter>
    {
        /// <summary>
        /// Stays -1 until SetSelection or a click, even after an adapter with items is set;
        /// Android's Spinner selects position 0 once it has items.
        /// </summary>
        int _selected = -1;

        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int SelectedItemPosition => _selected;

        /// <summary>Choosing an entry selects it and raises ItemSelected.</summary>
        public void SetSelection(int position)
        {
            _selected = position;
            // Raised at once on every call, unchanged position included, with no view and the
            // position as id; Android reports only a changed selection, after layout, with the row
            // view and adapter item id.
            RaiseItemSelected(null, position, position);
        }

        public override bool PerformItemClick(View view, int position, long id) { SetSelection(position); return true; }
    }
}

namespace Android.Database
{
    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }
    }

    public class DataSetObservable : Java.Lang.Object
    {
        readonly List<DataSetObserver> _observers = new List<DataSetObserver>();
        /// <summary>
        /// A duplicate is ignored and null is accepted; Android throws IllegalStateException and
        /// IllegalArgumentException for these.
        /// </summary>
        public void RegisterObserver(DataSetObserver observer) { if (!_observers.Contains(observer)) _observers.Add(observer); }
        /// <summary>
        /// Removing an observer that is not registered does nothing; Android throws
        /// IllegalStateException.
        /// </summary>
        public void UnregisterObserver(DataSetObserver observer) => _observers.Remove(observer);
        /// <summary>
        /// Calls observers in registration order; Android's DataSetObservable calls the most
        /// recently registered first.
        /// </summary>
        public void NotifyChanged() { foreach (var o in _observers.ToArray()) o.OnChanged(); }
    }
}
