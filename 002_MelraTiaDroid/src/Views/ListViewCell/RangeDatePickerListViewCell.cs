/*
 * Builds a date picker row. The title and date labels are bound to their text views, and then the
 * whole view is bound together with its position and the entry.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
	class RangeDatePickerListViewCell : BaseListViewCell
    {
        public RangeDatePickerListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }            

		public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
		{
			View view = SetCellBase(Resource.Layout.daterange_picker_list_view_cell_item, position, activity, parent, entryList);

			TextView titleLabel = (TextView)view.FindViewById(Resource.Id.tvTitle);
			TextView dateLabel = (TextView)view.FindViewById(Resource.Id.tvDate);

			CAListEntryDatePicker entryListDatePicker = (CAListEntryDatePicker)entryList;

			Utils.ComponentBinder.Bind(titleLabel, entryListDatePicker.TitleLabel);
			Utils.ComponentBinder.Bind(dateLabel, entryListDatePicker.DateLabel);
			// Unlike the label bindings, this binding also receives the row position.
			Utils.ComponentBinder.Bind(view, position, entryListDatePicker);

			return view;
		}
	}
}
