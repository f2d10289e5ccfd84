/*
 * Builds a row that shows a single message and stretches its text view to the list's current
 * height, so the message fills the list area.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.ViewModels;
using Java.Lang;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
	class MessageListViewCell : BaseListViewCell
	{        
        public MessageListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }

		public static Android.Views.View GetCell(Context activity, int position, VMListEntry entryList, Android.Views.View convertView, ViewGroup parent)
		{
			VMListEntryMessage listEntryMessage = (VMListEntryMessage)entryList;

            var view = SetCellBase(Resource.Layout.message_list_view_cell_item, position, activity, parent, entryList);

			TextView messageNotFound = (TextView)view.FindViewById(Resource.Id.tvMessage);
            messageNotFound.Text = listEntryMessage.MessageLabel.Text;

			// The parent must be a ListView. Its Height is the value at this moment, which is 0 if
			// the list has not been laid out yet.
			int listHeight = ((ListView)parent).Height;

			// The text view's layout parameters must be LinearLayout.LayoutParams or the cast
			// throws.
			LinearLayout.LayoutParams layoutParams = (LinearLayout.LayoutParams)messageNotFound.LayoutParameters;
			layoutParams.Height = listHeight;

			messageNotFound.LayoutParameters = layoutParams;
			return view;
		}
	}
}
