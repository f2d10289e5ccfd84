/*
 * A card movements date filter list that can show a themed Android date picker limited to a date
 * range. ShowDatePicker builds the dialog, keeps the caller's callback in a field and shows the
 * dialog on the UI thread. OnDateSet then passes the chosen date back through that callback.
 */
using System;
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Droid.OtherComponents;
using Plugin.CurrentActivity;
using DorroVan;

namespace MelraTia.Droid.Activities
{
    [Activity(Label="MovementsFilterActivity")]
    public class CardMovementsFilterActivity: BaseListActivity<CardDateFilterViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.CardMovementsFilterPage);
            base.OnCreate(bundle);
        }
        
        /// <summary>
        /// Only one dialog and one callback are held; a second ShowDatePicker call replaces both.
        /// </summary>
        DatePickerDialog DateDialog;
        DateSelected DateSelectedCallBack;

        /// <summary>
        /// Shows a date picker with preSelectedDate how selected date, minDate as min date and maxDate as max date
        /// </summary>
        /// <param name="preSelectedDate"></param>
        /// <param name="minDate"></param>
        /// <param name="maxDate"></param>
        public void ShowDatePicker(DateTime preSelectedDate, DateTime minDate, DateTime maxDate, DateSelected dateSelectedCallBack)
        {
            // Android months run from 0 to 11 and .NET months from 1 to 12, so March (3) is passed
            // as 2.
            this.DateDialog = new DatePickerDialog(this, Resource.Style.DialogThemeInfo, OnDateSet, 
                preSelectedDate.Year, preSelectedDate.Month - 1, preSelectedDate.Day);
            // Both limits are converted to Java date form through AndroidHelper before being set
            // on the picker.
            DateDialog.DatePicker.MinDate = Droid.Utils.AndroidHelper.JavaDateFromDateTime(minDate);
            DateDialog.DatePicker.MaxDate = Droid.Utils.AndroidHelper.JavaDateFromDateTime(maxDate);
            // The callback is stored before the dialog is shown, so OnDateSet finds the one given
            // with this dialog.
            DateSelectedCallBack = dateSelectedCallBack;
            RunOnUiThread(() =>
            {
                DateDialog.Show();
            });
        }

        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Reads the date from the picker itself rather than from the event arguments.
            DateSelectedCallBack.Invoke(DateDialog.DatePicker.DateTime);
        }
    }

}
