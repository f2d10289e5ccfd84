/*
 * Asks for three PIN characters at positions passed in the Intent and submits them through
 * ChallengeViewModel. OnCreate reads the positions and hands the ViewModel the callbacks stored on
 * FinishBlockStatic. It then attaches a PasswordBuilderHelper to the three fields, with
 * DoChallenge as its callback. DoChallenge copies the fields into the ViewModel and awaits the
 * challenge, then attaches a fresh helper on the UI thread.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.App;
using Android.Views;
using MelraTia.Droid.Utils;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.ObsaBex
{
	[Activity(Label = "ObsaBexPinActivity", Theme = "@style/ObsaBexThemeNoActionBar")]
	public class ObsaBexPinActivity : BaseViewModelActivity<ChallengeViewModel>
	{
		TextView textViewChallengeDetail;
		EditText editTextPin1;
		EditText editTextPin2;
		EditText editTextPin3;

		LinearLayout linearLayoutPin;

		protected override void OnCreate(Bundle savedInstanceState)
		{
            SetContentView(Resource.Layout.activity_obsabex_pin);
			base.OnCreate(savedInstanceState);
			Bundle bundle = Intent.Extras;
			// The extras hold 1-based positions and the ViewModel takes them 0-based: extras 1, 4
			// and 6 become 0, 3 and 5. All three extras must be present in the Intent.
			AlriTo.Core.Data.ChallengePositionsData challengePositions = new AlriTo.Core.Data.ChallengePositionsData
			{
				Position1 = (int)bundle.Get("challengePositionsData1") - 1,
				Position2 = (int)bundle.Get("challengePositionsData2") - 1,
				Position3 = (int)bundle.Get("challengePositionsData3") - 1
			};
			ViewModel.ChallengePositions = challengePositions;
			// These callbacks are read once here from static members of FinishBlockStatic, so they
			// must be set there before this activity is created.
			ViewModel.ChallengeSuccessful = FinishBlockStatic.ChallengeFinish;
			ViewModel.ChallengeCompletedWithSuccess = FinishBlockStatic.ChallengeCompletedWithSuccess;
			ViewModel.ChallengeCompletedWithErrorNavigation = FinishBlockStatic.ChallengeCompletedWithErrorNavigation;
			ViewModel.BackNavigationAction = FinishBlockStatic.BackNavigationAction;

			DefineChallengePositionEvents();
		}

		public override void DefineViewComponents()
		{
            textViewChallengeDetail = FindViewById<TextView>(Resource.Id.capChallengeSubtitle);
            editTextPin1 = FindViewById<EditText>(Resource.Id.capChallengeEditText1);
			editTextPin2 = FindViewById<EditText>(Resource.Id.capChallengeEditText2);
			editTextPin3 = FindViewById<EditText>(Resource.Id.capChallengeEditText3);

			linearLayoutPin = FindViewById<LinearLayout>(Resource.Id.securePin);
		}

		public override void UpdateContent()
		{
			// The back button, title and subtitle are looked up here by id rather than kept in
			// fields.
			FindViewById<ImageButton>(Resource.Id.capChangePositionsBackButton).Click += (object sender, EventArgs args) =>
			{
				ViewModel.NavigateBack();
			};

			FindViewById<TextView>(Resource.Id.capChangePositionsTitle).Text = ViewModel.CapChallengeTitle;
			FindViewById<TextView>(Resource.Id.capChangePositionsSubtitle).Text = ViewModel.CapChallengeSubTitle;
			// AuthenticationMessage must be non-null here, since its Text is read directly.
			textViewChallengeDetail.Text = ViewModel.AuthenticationMessage.Text;

		}

		public override void BindClicks()
		{
		}

		async void DoChallenge()
		{
			ViewModel.PositionChallenge1 = editTextPin1.Text;
			ViewModel.PositionChallenge2 = editTextPin2.Text;
			ViewModel.PositionChallenge3 = editTextPin3.Text;

			// The keyboard is hidden via the first field before the await, so it closes while the
			// challenge runs.
			HideKeyboardForEditText(this, editTextPin1);

			await ViewModel.DoChallenge();
			// After each submission the helper is rebuilt through RunOnUiThread, so the three
			// fields are wired again.
			RunOnUiThread(() =>
			{
				DefineChallengePositionEvents();
			});
		}

		void DefineChallengePositionEvents()
		{
			EditText[] password = new EditText[] { editTextPin1, editTextPin2, editTextPin3 };
			// The tablet flag comes from the application's device-width check and is passed to the
			// helper.
			bool isTablet = TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600;
			new PasswordBuilderHelper(password, this, linearLayoutPin, DoChallenge, isTablet);
		}

		protected override void OnResume()
		{
			base.OnResume();
			// The keyboard opens on the first PIN field each time the screen resumes.
			ShowKeyboardForEditText(this, editTextPin1);
		}
	}
}
