/*
 * Builds a row holding one button and binds the entry's confirm button model to the Button in the
 * send email layout.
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
    class SendEmailListViewCell : BaseListViewCell
    {
        public SendEmailListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            var view = SetCellBase(Resource.Layout.send_email_list_view_cell_item, position, activity, parent, entryList);

            // The cast throws if the entry is not a VMListEntrySendEmail, after the base setup has
            // already inflated the view.
            var entryListSendEmail = (VMListEntrySendEmail)entryList;

            var sendEmailButton = view.FindViewById<Button>(Resource.Id.btnSendEmail);
            ComponentBinder.Bind(sendEmailButton, entryListSendEmail.ConfirmButton);

            return view;
        }
    }
}
