/*
 * Lets the user choose the name printed on a physical card. Each text change copies the field's
 * text into ViewModel.CardName and sets the confirm button's enabled state and opacity from
 * IsValid. The button therefore starts disabled and opens only on a valid name. The header back
 * button goes to NavigateBack, the info button is hidden, and a tap on the background closes the
 * keyboard.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest.RequestCard;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.Cmd.PhysicalCardRequest
{
    [Activity(Label = "CmdPCRCardNameActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdPCRCardNameActivity : CmdBaseActivity<CmdPCRCardNameViewModel>
    {
        AppCompatTextView _chooseCardNameTV;
        AppCompatTextView _limitationMsg;
        AppCompatTextView _title;

        EditText _nameEditText;
        Button _confirmButton;
        Button _backButton;
        Button _infoButton;

        Android.Support.Constraints.ConstraintLayout _constraintLayout;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.RequestFeature(WindowFeatures.ActionBar);
            SetContentView(Resource.Layout.cmd_pcr_card_name_activity);

            base.OnCreate(savedInstanceState);
            OverridePendingTransition(Resource.Animation.animate_scale_in, Resource.Animation.animate_slide_left_exit);
            // AdjustResize shrinks the window when the keyboard opens, so the layout is resized to
            // fit above it instead of being covered.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
        }

        public override void DefineViewComponents()
        {
            View header = FindViewById(Resource.Id.appBar_Header);

            _chooseCardNameTV = FindViewById<AppCompatTextView>(Resource.Id.chooseCardNameTV);
            _limitationMsg = FindViewById<AppCompatTextView>(Resource.Id.limititationMessage);
            _constraintLayout = FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.constraintLayout);

            _nameEditText = FindViewById<EditText>(Resource.Id.nameEditText);
            _confirmButton = FindViewById<Button>(Resource.Id.confirmButton);

            _title = header.FindViewById<AppCompatTextView>(Resource.Id.actionBarTitle);
            _infoButton = header.FindViewById<Button>(Resource.Id.actionBarInfoButton);
            _backButton = header.FindViewById<Button>(Resource.Id.actionBarBackButton);

            SetupView();
        }

        void SetupView()
        {
            _chooseCardNameTV.Text = ViewModel.ChooseCardLabel;
            _limitationMsg.Text = ViewModel.MaxCharsLabel;
            _confirmButton.Text = ViewModel.AcceptNameButtonLabel;
            // The button stays disabled until a text change passes IsValid.
            _confirmButton.Enabled = false;

            // Gone removes the info button from layout, so it takes no space in the header.
            _infoButton.Visibility = ViewStates.Gone;

            _backButton.Click += (object sender, EventArgs e) => ViewModel.NavigateBack();

            _title.Text = ViewModel.Title;

            // Tapping outside the edit field closes its keyboard.
            _constraintLayout.Click += (object s, EventArgs a) => HideKeyboardForEditText(this,_nameEditText);
            _nameEditText.TextChanged += OnEditTextChange;
            _confirmButton.Click += (object sender, EventArgs args) => ViewModel.NavigateNext();
        }

        /// <summary>
        /// IsValid is called twice, once for the enabled state and once for the opacity. Both calls
        /// read the CardName just set, so an invalid name gives a disabled button at 40 percent
        /// opacity.
        /// </summary>
        void OnEditTextChange(object sender, Android.Text.TextChangedEventArgs e)
        {
            ViewModel.CardName = e.Text.ToString();
            _confirmButton.Enabled = ViewModel.IsValid() ? true : false;
            _confirmButton.Alpha = ViewModel.IsValid() ? 1f : 0.4f;
        }

        public override void UpdateContent()
        {
        }
    }
}
