/*
 * Builds a row with one confirm button bound to the ConfirmButton of a VMListEntryConfirm entry.
 * Any other entry type makes the cast throw.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using MelraTia.Droid.Utils;
using DorroVan;
using Android.Runtime;
using Android.Widget;

namespace MelraTia.Droid.Views.ListViewCell
{
    class ConfirmListViewCell : BaseListViewCell
    {
        public ConfirmListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.ConfirmListCell, position, activity, parent, entryList);
            VMListEntryConfirm button = (VMListEntryConfirm)entryList;

            Button btnConfirm = v.FindViewById<Button>(Resource.Id.listConfirmCellButton);
            // The binder supplies the button's caption and behaviour.
            ComponentBinder.Bind(btnConfirm, button.ConfirmButton);
                       
            return v;
        }
    }
}
