/*
 * Runs a positional PIN challenge. The screen receives three 1-based digit positions in its intent
 * extras, stores them zero-based on the view model and shows three entry fields. A
 * PasswordBuilderHelper is built over those fields with DoChallenge as its callback. DoChallenge
 * copies the entered texts into the view model, hides the keyboard, awaits the view model's
 * challenge and then builds a new helper. Success, error and back-navigation callbacks come from
 * FinishBlockStatic and are assigned to the view model during OnCreate.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "CmdPCRPinActivity")]
    public class CmdPCRPinActivity : BaseViewModelActivity<ChallengeViewModel>
    {


        private TextView _textViewChallengeDetail;

        private EditText _editTextPin1;
        private EditText _editTextPin2;
        private EditText _editTextPin3;
        private LinearLayout _linearLayoutPin;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            ViewModel.HomeIconVisible = false;
            // The layout is set before base.OnCreate, the same order every OnCreate override in
            // this document follows.
            SetContentView(Resource.Layout.pin_pedro);
            base.OnCreate(savedInstanceState);
            try
            {
                Bundle extras = this.Intent.Extras;
                // The extras carry 1-based positions, and subtracting one makes them zero-based:
                // extras 1, 4 and 6 become positions 0, 3 and 5. If reading them throws, the
                // exception is caught and ViewModel.ChallengePositions is not assigned.
                ChallengePositionsData challengePositionsData = new ChallengePositionsData()
                {
                    Position1 = (int)extras.Get("challengePositionsData1") - 1,
                    Position2 = (int)extras.Get("challengePositionsData2") - 1,
                    Position3 = (int)extras.Get("challengePositionsData3") - 1,
                };
                ViewModel.ChallengePositions = challengePositionsData;
            } catch (Exception) { }

            Title = ViewModel.CmdChallengeTitle;
            // These outcome callbacks are assigned before DefineChallengePositionEvents below
            // first hands the fields to the helper with DoChallenge.
            ViewModel.ChallengeSuccessful = FinishBlockStatic.ChallengeFinish;
            ViewModel.ChallengeCompletedWithSuccess = FinishBlockStatic.ChallengeCompletedWithSuccess;
            ViewModel.ChallengeCompletedWithErrorNavigation = FinishBlockStatic.ChallengeCompletedWithErrorNavigation;
            ViewModel.BackNavigationAction = FinishBlockStatic.BackNavigationAction;
            DefineChallengePositionEvents();
        }

        public override void DefineViewComponents()
        {
            _textViewChallengeDetail = FindViewById<TextView>(Resource.Id.textview_challenge_detail);
            _editTextPin1 = FindViewById<EditText>(Resource.Id.password_edittext_1);
            _editTextPin2 = FindViewById<EditText>(Resource.Id.password_edittext_2);
            _editTextPin3 = FindViewById<EditText>(Resource.Id.password_edittext_3);
            _linearLayoutPin = FindViewById<LinearLayout>(Resource.Id.layout_Pin);
        }

        public override void UpdateContent()
        {
            _textViewChallengeDetail.Text = ViewModel.AuthenticationMessage.Text;
        }

        public override void BindClicks()
        {

        }

        /// <summary>
        /// The field texts are read into the view model before the await. After the challenge
        /// completes, a fresh helper is built through RunOnUiThread, since it is handed views.
        /// </summary>
        async void DoChallenge()
        {
            ViewModel.PositionChallenge1 = _editTextPin1.Text;
            ViewModel.PositionChallenge2 = _editTextPin2.Text;
            ViewModel.PositionChallenge3 = _editTextPin3.Text;
            HideKeyboardForEditText(this, _editTextPin1);
            await ViewModel.DoChallenge();
            RunOnUiThread(() => {
                DefineChallengePositionEvents();
            });
        }

        void DefineChallengePositionEvents() {
            // Tells the helper whether the application instance reports a device width above 600.
            bool sw600dp = TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600;
            EditText[] pins = new EditText[] { _editTextPin1, _editTextPin2, _editTextPin3 };
            PasswordBuilderHelper helper = new PasswordBuilderHelper(pins, this, _linearLayoutPin, () => { DoChallenge(); }, sw600dp);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The first PIN field gets the keyboard on every resume, not only on creation.
            ShowKeyboardForEditText(this, _editTextPin1);
        }

    }
}
