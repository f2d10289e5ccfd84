/*
 * Builds the selected-account row. GetCell casts the entry, inflates the row through SetCellBase
 * and binds both label sets: the plain title with its number, and the nickname variants. It also
 * binds the account icon.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    /// <summary>
    /// Selected account: title and number, or nickname and number when the account has a nickname; a tap opens the account list when the entry allows it.
    /// </summary>
    class AccountSelectorListViewCell : BaseListViewCell
    {
        public AccountSelectorListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            var selector = (CAListEntryAccountSelector)entryList;
            // Besides inflating, SetCellBase gives the row full width and its own height, and
            // makes a tap on the whole row reach the entry.
            View v = SetCellBase(Resource.Layout.AccountSelectorListItem, position, activity, parent, entryList);

            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewTitleLabel), selector.TitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewAccountNumber), selector.AccountNumberLabel);
            // Both label groups, plain and nicknamed, are bound on each call; this cell hides
            // neither group itself.
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewTitleForNicknamedAccount), selector.TitleForNicknameAccountLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewAccountNickname), selector.AccountNicknameLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewAccountNumberForNicknamedAccount), selector.AccountNumberForNicknameAccountLabel);
            // The icon takes only the image's name from IconImage, plus the context, rather than
            // the whole component.
            ComponentBinder.Bind(v.FindViewById<ImageView>(Resource.Id.imageViewIcon), selector.IconImage.ImageName, activity);

            return v;
        }
    }
}
