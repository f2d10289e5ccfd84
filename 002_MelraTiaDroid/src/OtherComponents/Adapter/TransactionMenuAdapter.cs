/*
 * Lists the options of the menu section picked by index at construction, inflating a transaction
 * submenu row for each. Each row's holder binds from the whole section and its own position.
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
    public class TransactionMenuAdapter : RecyclerView.Adapter
    {
        readonly List<TabMenuSection> _menuItems;
        readonly FragmentActivity _act;
        readonly int _counter;
        readonly int _menuPosition;

        public TransactionMenuAdapter(List<TabMenuSection> menuSections, FragmentActivity activity, int objectPosition)
        {
            _menuItems = menuSections;
            _act = activity;
            // The count is captured once. Later changes to the section's options leave ItemCount
            // unchanged, and an out-of-range objectPosition throws here.
            _counter = _menuItems[objectPosition].MenuOptions.Count;
            _menuPosition = objectPosition;
        }

        /// <summary>
        /// Every row gets the same section; the holder selects the option by position.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            (holder as TransactionMenuViewHolder).Bind(_act, _menuItems[_menuPosition], position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new TransactionMenuViewHolder(
                LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_transaction_submenu, parent, false));
        }

        public override int ItemCount => _counter;
    }
}
