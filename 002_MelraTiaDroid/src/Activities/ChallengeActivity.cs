using Android.App;
using Android.OS;
using MelraTia.App;
using MelraTia.Droid.Utils;
using Android.Widget;
using AlriTo.Core.Data;
using AlriTo.Core.ViewModel;
using Environment = AlriTo.Core.Utils.Environment;
using Android.Views;
using Android.Content;
using View = Android.Views.View;
using MelraTia.Droid.Views;

namespace MelraTia.Droid.Activities
{
    /// <summary>
    /// The challenge page activity class representing the view that prompts a user for a challenge.
    /// </summary>
    [Activity(Label = "ChallengeActivity")]
    public class ChallengeActivity : BaseViewModelActivity<ChallengeViewModel>
    {
        /// <summary>
        /// The text view for the challenge detail.
        /// </summary>
        private TextView _textViewChallengeDetail;

        /// <summary>
        /// The text view for the challenge information.
        /// </summary>
        private TextView _textViewChallengeInfo;

        /// <summary>
        /// The edit textView for the challenge input 1.
        /// </summary>
        private EditText _editTextChallenge1;

        /// <summary>
        /// The edit textView for the challenge input 2.
        /// </summary>
        private EditText _editTextChallenge2;

        /// <summary>
        /// The edit textView for the challenge input 3.
        /// </summary>
        private EditText _editTextChallenge3;

        /// <summary>
        /// The linear layout for the pin.
        /// </summary>
        private LinearLayout _linearLayoutPin;

        /// <summary>
        /// Called when the view is created, intializes the views.
        /// </summary>
        /// <param name="bundle">The intent extras.</param>
        protected override void OnCreate(Bundle bundle)
        {
            // The layout is set before the base call, so any view lookups made during base setup
            // find the inflated views.
            base.SetContentView(Resource.Layout.activity_challenge);
            base.OnCreate(bundle);

            Bundle intentExtras = this.Intent.Extras;

            // The positions arrive 1-based and are stored 0-based; an extra of 3 becomes index 2.
            // A missing extra cannot be unboxed to int and throws here.
            ChallengePositionsData challengePositionsData = new ChallengePositionsData()
            {
                Position1 = (int)intentExtras.Get("challengePositionsData1") - 1,
                Position2 = (int)intentExtras.Get("challengePositionsData2") - 1,
                Position3 = (int)intentExtras.Get("challengePositionsData3") - 1
            };

            this.Title = (string)intentExtras.Get("challengeTitle");
            ViewModel.InfoMessage = (string)intentExtras.Get("infoMessage");
            ViewModel.HasHomeButton = (bool)intentExtras.Get("hasHomeButton");
            ViewModel.ChallengePositions = challengePositionsData;

            // These callbacks from FinishBlockStatic decide where the flow goes after the
            // challenge succeeds, fails or is backed out of.
            ViewModel.ChallengeSuccessful = FinishBlockStatic.ChallengeFinish;
            ViewModel.ChallengeCompletedWithSuccess = FinishBlockStatic.ChallengeCompletedWithSuccess;
            ViewModel.ChallengeCompletedWithErrorNavigation = FinishBlockStatic.ChallengeCompletedWithErrorNavigation;
            ViewModel.BackNavigationAction = FinishBlockStatic.BackNavigationAction;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Each time the screen returns to the foreground, the keyboard is raised on the first
            // input.
            ShowKeyboardForEditText(this, _editTextChallenge1);
        }

        /// <summary>
        /// Defines the activity view components
        /// </summary>
        public override void DefineViewComponents()
        {
            _textViewChallengeDetail = FindViewById<TextView>(Resource.Id.textViewChallengeDetail);
            _textViewChallengeInfo = FindViewById<TextView>(Resource.Id.textViewChallengeInfo); 
            _editTextChallenge1 = FindViewById<EditText>(Resource.Id.editTextChallenge1);
            _editTextChallenge2 = FindViewById<EditText>(Resource.Id.editTextChallenge2);
            _editTextChallenge3 = FindViewById<EditText>(Resource.Id.editTextChallenge3);
            _linearLayoutPin = FindViewById<LinearLayout>(Resource.Id.linearLayoutPin);

            Title = ViewModel.Title;

            // This has to be called after defining the views, in order to have reference to the edit texts.
            this.DefineChallengePositionEvents();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);

            // Without a home button the inflated items are removed. Returning true still keeps the
            // empty menu.
            if (!ViewModel.HasHomeButton)
            {
                menu.Clear();
            }

            return true;
        }

        /// <summary>
        /// Updates the view content.
        /// </summary>
        public override void UpdateContent()
        {
            // The detail text is bound to the view model, while the info text below is copied
            // once.
            _textViewChallengeDetail.Bind(ViewModel.AuthenticationMessage);
            _textViewChallengeInfo.Text = ViewModel.InfoMessage;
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
            // The raw texts are passed on as typed; an empty field gives an empty string.
            ViewModel.PositionChallenge1 = _editTextChallenge1.Text;
            ViewModel.PositionChallenge2 = _editTextChallenge2.Text;
            ViewModel.PositionChallenge3 = _editTextChallenge3.Text;

            HideKeyboardForEditText(this, _editTextChallenge1);

            // The handlers are rebuilt only after the view model finishes the challenge.
            await ViewModel.DoChallenge();

            // The handlers are rebuilt on the UI thread because the code after the await may not
            // run there.
            this.RunOnUiThread(DefineChallengePositionEvents);
        }

        /// <summary>
        /// Defines the password input positions like a keyboard.
        /// </summary>
        private void DefineChallengePositionEvents()
        {
            EditText[] editTexts = { _editTextChallenge1, _editTextChallenge2, _editTextChallenge3 };

            // The width flag is passed on as the last helper argument.
            bool phoneHandler = TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600;
            // The helper is not kept in a field; only its construction is used here.
            var passwordBuilderHelper = new PasswordBuilderHelper(editTexts, this, _linearLayoutPin, DoChallenge, phoneHandler);
        }
    }
}
