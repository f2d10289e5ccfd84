/*
 * Builds a date-picker row from a CAListEntryDatePicker. It binds the title, the date text view
 * and a "no date" label, then subscribes to the entry's UpdateComponentEvent so the row switches
 * from the no-date state to showing the title and the picked date.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using DorroVan;
using MelraTia.Droid.Utils;
using MelraTia.ViewModels;

namespace MelraTia.Droid.Views.ListViewCell
{
    class DatePickerListViewCell : BaseListViewCell
    {

        public DatePickerListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.DatePickerListCell, position, activity, parent, entryList);
            TextView titleLabel = v.FindViewById<TextView>(Resource.Id.titleLabel);
            TextView listCellDatePicker = (TextView)v.FindViewById(Resource.Id.listCellDatePicker);
            TextView textViewNoDate = (TextView)v.FindViewById(Resource.Id.textViewNoDate);

            CAListEntryDatePicker datePicker = (CAListEntryDatePicker)entryList;

            ComponentBinder.Bind(titleLabel, datePicker.TitleLabel);
            // The date view is bound to the whole entry, not to a single label field.
            ComponentBinder.Bind(listCellDatePicker, datePicker);
            ComponentBinder.Bind(textViewNoDate, datePicker.NoDateLabel);

            // When the entry signals an update, the title and date are shown and the no-date text
            // is hidden. Invisible keeps that label's space, so the row height does not jump.
            datePicker.UpdateComponentEvent += () =>
            {
                titleLabel.Visibility = ViewStates.Visible;
                listCellDatePicker.Visibility = ViewStates.Visible;
                textViewNoDate.Visibility = ViewStates.Invisible;
            };
            
            return v;

        }
    }

}
