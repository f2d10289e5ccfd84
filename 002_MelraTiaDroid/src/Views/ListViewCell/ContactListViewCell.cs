/*
 * Builds a contact row from a VMListEntryContact entry: an image and a title label, both bound to
 * the whole entry rather than to its sub-fields.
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
    class ContactListViewCell : BaseListViewCell
    {
        public ContactListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.ContactListCell, position, activity, parent, entryList);
            VMListEntryContact castedVm = (VMListEntryContact)entryList;

            ImageView btnImage = v.FindViewById<ImageView>(Resource.Id.btnImage);
            TextView titleLabel = v.FindViewById<TextView>(Resource.Id.titleLabel);

            // The image binding also receives the context, and the title binding does not. Both
            // take the full entry object.
            ComponentBinder.Bind(btnImage, castedVm, activity);
            ComponentBinder.Bind(titleLabel, castedVm);

            return v;
        }
    }
}
