/*
 * Shows a challenge screen with its own title, subtitle and close button, asking for the
 * characters at three positions. OnCreate reads the three positions from the intent extras as
 * 1-based numbers, stores them 0-based in the view model, and wires the view model's completion
 * and back-navigation callbacks. A PasswordBuilderHelper over the three edit texts calls
 * DoChallenge, which copies the entries into the view model, awaits the challenge and then builds
 * a fresh helper on the UI thread.
 */
using Android.App;
using Android.OS;
using MelraTia.App;
using MelraTia.Droid.Utils;
using Android.Widget;
using Android.Graphics;
using Android.Content;
using AlriTo.Core.Data;
using AlriTo.Core.ViewModel;
using AlriTo.Core.Utils;

namespace MelraTia.Droid.Activities
{
    /// <summary>
    /// The challenge page activity class representing the view that prompts a user for a challenge.
    /// </summary>
    [Activity(Label = "MpChallengeActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpChallengeActivity : BaseViewModelActivity<ChallengeViewModel>
    {
        /// <summary>
        /// The text view for the challenge detail.
        /// </summary>
        private TextView _textViewChallengeDetail;

        /// <summary>
        /// The three challenge inputs and their container are handed to the PasswordBuilderHelper
        /// in DefineChallengePositionEvents.
        /// </summary>
        private EditText _editTextChallenge1;

        private EditText _editTextChallenge2;

        private EditText _editTextChallenge3;

        private LinearLayout _linearLayoutPin;

        /// <summary>
        /// Called when the view is created, intializes the views.
        /// </summary>
        /// <param name="bundle">The intent extras.</param>
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_mp_challenge);
            base.OnCreate(bundle);

            Bundle intentExtras = this.Intent.Extras;

            // The extras are 1-based and the view model expects 0-based positions: an extra value
            // of 3 becomes Position2 = 2. All three extras must be present for the unboxing casts
            // to succeed.
            ChallengePositionsData challengePositionsData = new ChallengePositionsData()
            {
                Position1 = (int)intentExtras.Get("challengePositionsData1") - 1,
                Position2 = (int)intentExtras.Get("challengePositionsData2") - 1,
                Position3 = (int)intentExtras.Get("challengePositionsData3") - 1
            };

            this.ViewModel.ChallengePositions = challengePositionsData;
            // These callbacks let the view model finish or navigate once the challenge succeeds,
            // fails or is left with back navigation.
            this.ViewModel.ChallengeSuccessful = FinishBlockStatic.ChallengeFinish;
            this.ViewModel.ChallengeCompletedWithSuccess = FinishBlockStatic.ChallengeCompletedWithSuccess;
            this.ViewModel.ChallengeCompletedWithErrorNavigation = FinishBlockStatic.ChallengeCompletedWithErrorNavigation;
            this.ViewModel.BackNavigationAction = FinishBlockStatic.BackNavigationAction;
            // Runs after base.OnCreate, because the helper takes the edit text fields as they are
            // now, and they must already have been found by DefineViewComponents.
            DefineChallengePositionEvents();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Opens the soft keyboard on the first challenge field each time the screen comes
            // back.
            ShowKeyboardForEditText(this, _editTextChallenge1);
        }

        /// <summary>
        /// Defines the activity view components
        /// </summary>
        public override void DefineViewComponents()
        {
            _textViewChallengeDetail = FindViewById<TextView>(Resource.Id.textViewChallengeDetail);
            _editTextChallenge1 = FindViewById<EditText>(Resource.Id.editTextChallenge1);
            _editTextChallenge2 = FindViewById<EditText>(Resource.Id.editTextChallenge2);
            _editTextChallenge3 = FindViewById<EditText>(Resource.Id.editTextChallenge3);
            _linearLayoutPin = FindViewById<LinearLayout>(Resource.Id.linearLayoutPin);
        }

       

        /// <summary>
        /// Updates the view content.
        /// </summary>
        public override void UpdateContent()
        {
            ImageButton closeButton = FindViewById<ImageButton>(Resource.Id.mpChallengeCloseButton);

            // The close button returns through the view model's back navigation. Each call of
            // UpdateContent adds one more click handler.
            closeButton.Click += (object sender, System.EventArgs args) =>
            {
                this.ViewModel.NavigateBack();
            };

            var mpChallengeTitle = FindViewById<TextView>(Resource.Id.mpChallengeTitle);
            mpChallengeTitle.Text = ViewModel.MpChallengeTitle;

            var mpChallengeSubtitle = FindViewById<TextView>(Resource.Id.mpChallengeSubtitle);
            mpChallengeSubtitle.Text = ViewModel.MpChallengeSubTitle;

            var mpChallengeText = FindViewById<TextView>(Resource.Id.textViewChallengeDetail);
            // Only the text of the authentication message is copied into the detail view.
            mpChallengeText.Text = ViewModel.AuthenticationMessage.Text;
        }

        /// <summary>
        /// Binds the view button clicks.
        /// </summary>
        public override void BindClicks() { }

        /// <summary>
        /// Performs the challenge.
        /// </summary>
        private async void DoChallenge()
        {
            // The entries are copied into the view model before the challenge call, which reads
            // them from there.
            ViewModel.PositionChallenge1 = _editTextChallenge1.Text;
            ViewModel.PositionChallenge2 = _editTextChallenge2.Text;
            ViewModel.PositionChallenge3 = _editTextChallenge3.Text;

            HideKeyboardForEditText(this, _editTextChallenge1);

            await ViewModel.DoChallenge();

            // After each challenge attempt a new helper is built for the next input, on the UI
            // thread because it works with views.
            this.RunOnUiThread(() => {
                DefineChallengePositionEvents();
            });
        }

        /// <summary>
        /// Defines the password input positions like a keyboard.
        /// </summary>
        private void DefineChallengePositionEvents()
        {
            EditText[] editTexts = { _editTextChallenge1, _editTextChallenge2, _editTextChallenge3 };

            // The device-width flag from the application is passed as the helper's last argument.
            bool phoneHandler = TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600;
            var passwordBuilderHelper = new PasswordBuilderHelper(editTexts, this, _linearLayoutPin, ()=>
            {
                DoChallenge();
            }, phoneHandler);
        }
    }
}
