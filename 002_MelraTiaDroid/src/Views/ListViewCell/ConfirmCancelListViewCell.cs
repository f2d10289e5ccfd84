/*
 * Builds a row with confirm and cancel buttons, each bound to its own button component on a
 * VMListEntryConfirmCancel entry. The direct cast throws for any other entry type.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.ViewModels;
using MelraTia.Droid.Utils;
using DorroVan;
using Android.Runtime;

namespace MelraTia.Droid.Views.ListViewCell
{
    class ConfirmCancelListViewCell : BaseListViewCell
    {
        public ConfirmCancelListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.ConfirmCancelListCell, position, activity, parent, entryList);
            VMListEntryConfirmCancel button = (VMListEntryConfirmCancel)entryList;

            Button btnConfirm = v.FindViewById<Button>(Resource.Id.listConfirmCellButton);
            Button btnCancel = v.FindViewById<Button>(Resource.Id.listCancelCellButton);

            // The layout's confirm button id matches the one used by the single-confirm row.
            ComponentBinder.Bind(btnConfirm, button.ConfirmButton);
            ComponentBinder.Bind(btnCancel, button.CancelButton);

            return v;
        }
    }
}
