// Stands in for Android.Support.V4.View (PagerAdapter, ViewPager) and the fragment pager adapters of
// Android.Support.V4.App: the pager shows its current page (a fragment added into the pager) and raises
// PageSelected when the page changes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Support.V4.App;

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal event Action Changed;
        public abstract int Count { get; }
        /// <summary>
        /// Returns null when not overridden, unlike Android's PagerAdapter, which throws
        /// UnsupportedOperationException here. The same holds for DestroyItem below, which does
        /// nothing in this stub.
        /// </summary>
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => null;
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object item) { }
        public virtual int GetItemPosition(Java.Lang.Object item) => PositionUnchanged;
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;
    }

    /// <summary>Shows one page at a time: in a layout pass posted to the UI thread (as the pager lays out once it is
    /// attached), the current item's page is instantiated into the pager and the previous one destroyed.</summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter _adapter;
        int _current;
        (int position, Java.Lang.Object item)? _page;
        bool _layoutPending;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        /// <summary>
        /// Only stored: this stub keeps just the current page, while ViewPager keeps this many
        /// pages on each side instantiated.
        /// </summary>
        public int OffscreenPageLimit { get; set; } = 1;
        public int PageMargin { get; set; }

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                ClearPage();
                if (_adapter != null) _adapter.Changed -= RequestPopulate;
                _adapter = value;
                _current = 0;
                if (value != null) value.Changed += RequestPopulate;
                RequestPopulate();
            }
        }

        public int CurrentItem
        {
            get => _current;
            set => SetCurrentItem(value, true);
        }

        /// <summary>
        /// smoothScroll is ignored, whereas ViewPager animates the change when it is true.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || _adapter.Count == 0) return;
            item = Math.Max(0, Math.Min(item, _adapter.Count - 1));
            if (item == _current && _page != null) return;
            var selected = item != _current;
            _current = item;
            RequestPopulate();
            if (selected) PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        void ClearPage()
        {
            if (_page is var (position, item) && _adapter != null) _adapter.DestroyItem(this, position, item);
            _page = null;
        }

        void RequestPopulate()
        {
            if (_layoutPending) return;
            _layoutPending = true;
            Post(() => { _layoutPending = false; Populate(); });
        }

        void Populate()
        {
            if (_page is var (position, item) && (position != _current || _adapter.GetItemPosition(item) == PagerAdapter.PositionNone)) ClearPage();
            if (_adapter == null || _adapter.Count == 0 || _page != null) return;
            _current = Math.Min(_current, _adapter.Count - 1);
            _page = (_current, _adapter.InstantiateItem(this, _current));
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }
}

namespace Android.Support.V4.App
{
    /// <summary>Each page is a fragment, added to the fragment manager into the pager and removed when the page goes.</summary>
    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager _manager;
        protected FragmentPagerAdapter(FragmentManager fm) { _manager = fm; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            if (container.Id == 0) throw new Java.Lang.IllegalStateException("ViewPager with adapter " + this + " requires a view id");
            var fragment = GetItem(position);
            _manager.BeginTransaction().Add(container.Id, fragment, "android:switcher:" + container.Id + ":" + position).CommitNow();
            return fragment;
        }

        /// <summary>
        /// Removes the fragment, so the next visit calls GetItem again. Android's
        /// FragmentPagerAdapter instead detaches it and later reattaches the fragment it finds by
        /// its tag.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object item)
            => _manager.BeginTransaction().Remove((Fragment)item).CommitNow();
    }

    public abstract class FragmentStatePagerAdapter : FragmentPagerAdapter
    {
        protected FragmentStatePagerAdapter(FragmentManager fm) : base(fm) { }
    }
}
