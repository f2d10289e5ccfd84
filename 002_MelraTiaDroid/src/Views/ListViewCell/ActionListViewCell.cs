/*
 * Builds the row for a VMListEntryAction. GetCell casts the entry, inflates ActionListItem through
 * SetCellBase, which ties a tap to the entry, and binds the label and icon.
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
    /// Action row: title and image; a tap runs the action.
    /// </summary>
    class ActionListViewCell : BaseListViewCell
    {
        public ActionListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            var action = (VMListEntryAction)entryList;
            View v = SetCellBase(Resource.Layout.ActionListItem, position, activity, parent, entryList);

            // Both binds receive the whole action entry rather than one component, so
            // ComponentBinder takes the text and the image from the entry itself.
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textview_label), action);
            ComponentBinder.Bind(v.FindViewById<ImageView>(Resource.Id.imageview_icon), action, activity);

            return v;
        }
    }
}
