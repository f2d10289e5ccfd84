/*
 * Shows a 31-cell grid of day numbers, 1 through 31, with one cell highlighted for the selected
 * day. Tapping a cell raises DeselectEvent with the old day, highlights the new cell and stores
 * it. After half a second it raises OnDaySelectedEvent with the new day.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;

namespace MelraTia.Droid.OtherComponents.MyProject.Adapters
{
    public class MpDayPickerAdapter : BaseAdapter
    {
        readonly Activity _act;
        int _selectedDay;
        public EventHandler<int> OnDaySelectedEvent;
        public EventHandler<int> DeselectEvent;

        /// <summary>
        /// A selectedDay of 0 means none has been chosen, and the first GetView replaces it with
        /// today's day of the month.
        /// </summary>
        public MpDayPickerAdapter(Activity c, int selectedDay = 0)
        {
            _act = c;
            _selectedDay = selectedDay;
        }

        public override int Count { get { return 31; } }
        public override Java.Lang.Object GetItem(int position) {return position; }
        public override long GetItemId(int position)  { return position; }

        public override Android.Views.View GetView(int position, View convertView, ViewGroup parent)
        {
            if (_selectedDay == 0)
            {
                _selectedDay = DateTime.Now.Day;
            }

            View view = convertView;
            view = _act.LayoutInflater.Inflate(Resource.Layout.MpDayPickerItem, null);

            var text = view.FindViewById<TextView>(Resource.Id.txtct_dayOption);
            var img = view.FindViewById<ImageView>(Resource.Id.img_daySelected);

            // Cells are zero-based and days are one-based: position 4 shows "5" and is highlighted
            // when the selected day is 5.
            if (_selectedDay == (position + 1))
            {
                img.Visibility = ViewStates.Visible;
                text.SetTextColor(Color.White);
            }
            else
            {
                img.Visibility = ViewStates.Gone;
                text.SetTextColor(new Color(ContextCompat.GetColor(_act, Resource.Color.primary_font_color)));
            }
            text.Text = (position + 1).ToString();
            text.Clickable = true;
            text.Click += async (sender, args) =>
            {

                // Subscribers learn which day is being left before the new one is stored, so the
                // value passed here is still the previous day.
                DeselectEvent(this, _selectedDay);
                img.Visibility = ViewStates.Visible;
                text.SetTextColor(Color.White);
                _selectedDay = (position + 1);

                // The highlight is drawn before the delay, so the user sees the new cell before
                // the selection event fires.
                await System.Threading.Tasks.Task.Delay(500);

                OnDaySelectedEvent(this, (position + 1));
            };

            return view;
        }
    }
}
