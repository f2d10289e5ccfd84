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
            View v = SetCellBase(Resource.Layout.account_selector_list_view_cell_item, position, activity, parent, entryList);

            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvAccountSelectorTitle), selector.TitleLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvAccountSelectorNumber), selector.AccountNumberLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvAccountSelectorNicknameTitle), selector.TitleForNicknameAccountLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvAccountSelectorNickname), selector.AccountNicknameLabel);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvAccountSelectorNicknameNumber), selector.AccountNumberForNicknameAccountLabel);
            ComponentBinder.Bind(v.FindViewById<ImageView>(Resource.Id.ivAccountSelectorIcon), selector.IconImage.ImageName, activity);
            ComponentBinder.Bind(v, position, entryList);

            return v;
        }
    }
}
