/*
 * Builds the account-holder row. GetCell casts the entry, inflates AccountOwnerListItem through
 * SetCellBase, which routes a tap to the entry, and binds the title and name labels to their text
 * views.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    /// <summary>
    /// Holder of the account: a title and the holder's name.
    /// </summary>
    class AccountOwnerListViewCell : BaseListViewCell
    {
        public AccountOwnerListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // An entry of another type makes this cast throw InvalidCastException before any view
            // is inflated.
            var owner = (VMListEntryAccountOwner)entryList;
            View v = SetCellBase(Resource.Layout.AccountOwnerListItem, position, activity, parent, entryList);

            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewTitle), owner.TitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewName), owner.NameLabel);

            return v;
        }
    }
}
