/*
 * Shows the account's IBAN and lets the user share it as plain text through the system chooser.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using MelraTia.App;
using MelraTia.Droid.OtherComponents;
using MelraTia.Droid.Utils;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "IBANActivity")]
    public class IBANActivity : BaseListActivity<IBANViewModel>
    {
        /// <summary>
        /// Built once in OnCreate. View-model updates fill its text extra, and it is read when the
        /// share button is pressed.
        /// </summary>
        private Intent _shareIntent;

        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.MovementsIBANPage);
            base.OnCreate(bundle);

            var shareButton = FindViewById<Button>(Resource.Id.btn_myIBANPageAdvance);
            shareButton.Text = ViewModel.ShareIbanButton.Text;
            _shareIntent = new Intent(Intent.ActionSend);
            shareButton.Click += (s, a) => 
            {
                _shareIntent.SetType("text/plain");
                // The chooser title reuses the share button's text from the view model.
                StartActivity(Intent.CreateChooser(_shareIntent, ViewModel.ShareIbanButton.Text));
            };

            ViewModel.UpdateViewEvent += () =>
            {
                // Each update overwrites the text extra with the share text, a newline and the
                // IBAN; before the first update the intent carries no text.
                _shareIntent.PutExtra(Intent.ExtraText, ViewModel.ShareText + "\n" + ViewModel.IbanData.IBAN);
            };
        }
    }
}
