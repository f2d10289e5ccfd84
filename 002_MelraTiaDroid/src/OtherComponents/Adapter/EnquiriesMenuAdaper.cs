/*
 * Lists the options of one menu section, chosen by index at construction. Each option gets a
 * submenu row, and the view holder is given the whole section plus the row position to bind from.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Core.Models;
using MelraTia.Droid.OtherComponents.ViewHolders;

namespace MelraTia.Droid.OtherComponents.Adapter
{
    public class EnquiriesMenuAdaper : RecyclerView.Adapter
    {
        readonly List<TabMenuSection> _menuItems;
        readonly FragmentActivity _act;
        readonly int _counter;
        readonly int _menuPosition;

        public EnquiriesMenuAdaper(List<TabMenuSection> menuSections, FragmentActivity activity, int objectPosition)
        {
            _menuItems = menuSections;
            _act = activity;
            // The row count is read once here. Options added or removed later do not change
            // ItemCount, and an objectPosition outside the list throws during construction.
            _counter = _menuItems[objectPosition].MenuOptions.Count;
            _menuPosition = objectPosition;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            (holder as EnquiriesMenuViewHolder).Bind(_act, _menuItems[_menuPosition], position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new EnquiriesMenuViewHolder(
                LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_enquiries_submenu, parent, false));
        }

        public override int ItemCount => _counter;
    }
}
