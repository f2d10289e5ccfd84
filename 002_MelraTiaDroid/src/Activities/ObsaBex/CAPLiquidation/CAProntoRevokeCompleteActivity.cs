/*
 * Completion screen after a revoke, with two states chosen by HasEnoughAvailableFunds. With funds
 * it shows title, amount, subtitle and a success image and enables continue; without, it hides
 * amount and subtitle, shows a warning image and a checkbox, and keeps continue dimmed and
 * disabled until the box is ticked. Continue always calls GoBackCredits.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.ObsaBex.CAPRevoke;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.ObsaBex.CAPLiquidation
{
    [Activity(Label = "CAProntoRevokeCompleteActivity", Theme = "@style/CAProntoThemeNoActionBar")]
    public class CAProntoRevokeCompleteActivity : CAProntoBaseActivity<CapRevokeCompleteViewModel>
    {
        private TextView _liquidatedText;
        private TextView _liquidationAmount;
        private TextView _laterText;
        private TextView _liquidationInfo;
        private Button _continue;
        private ImageView _image;
        private CheckBox _checkBox;
        private LinearLayout _checkboxLayout;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate because that call runs DefineViewComponents.
            SetContentView(Resource.Layout.ca_pronto_liquidation_state_view);
            base.OnCreate(savedInstanceState);
            
        }

        public override void DefineViewComponents()
        {
            _liquidatedText = FindViewById<TextView>(Resource.Id.state_liquidated_amount);
            _liquidationAmount = FindViewById<TextView>(Resource.Id.state_liquidation_amount);
            _laterText = FindViewById<TextView>(Resource.Id.liquidation_thanks);
            _liquidationInfo = FindViewById<TextView>(Resource.Id.state_insufficient_funds);
            _continue = FindViewById<Button>(Resource.Id.state_home_button);
            _image = FindViewById<ImageView>(Resource.Id.state_image_view);
            _checkBox = FindViewById<CheckBox>(Resource.Id.checkbox);
            _checkboxLayout = FindViewById<LinearLayout>(Resource.Id.state_checkbox_and_text);
            
            // Handlers are detached before being attached so a repeated call leaves one of each.
            _continue.Click -= ContinueClick;
            _checkBox.CheckedChange -= CheckedChange;
            
            _continue.Click += ContinueClick;
            _checkBox.CheckedChange += CheckedChange;

            // Filling the views here puts content in place before ViewDidLoad; UpdateContent
            // refreshes it on later property changes.
            SetupView();
        }

        public override void UpdateContent()
        {
            SetupView();
        }

        private void SetupView()
        {
            if (ViewModel.HasEnoughAvailableFunds)
            {
                _liquidatedText.Text = ViewModel.Title;
                _liquidationAmount.Text = ViewModel.AmountText;
                _laterText.Text = ViewModel.GreetText;
                _liquidationInfo.Text = ViewModel.SubtitleText;
                _liquidatedText.Alpha = 1;
                _continue.Alpha = 1;
                _continue.Enabled = true;
                _liquidationAmount.Visibility = ViewStates.Visible;
                _liquidationInfo.Visibility = ViewStates.Visible;
                _checkboxLayout.Visibility = ViewStates.Gone;
                _image.SetImageResource(Resource.Drawable.partial_reimburse_success);
            }
            else
            {
                // Amount and subtitle are hidden, not updated, in this state; their earlier text
                // stays in the views.
                _liquidatedText.Text = ViewModel.TitleWithoutBalanceText;
                _liquidatedText.Alpha = 0.85f;
                _continue.Alpha = 0.6f;
                // Continue starts at 60% opacity and disabled, the same values CheckedChange uses
                // for an unticked box.
                _continue.Enabled = false;
                _laterText.Text = ViewModel.GreetText;
                _liquidationAmount.Visibility = ViewStates.Gone;
                _liquidationInfo.Visibility = ViewStates.Gone;
                _checkboxLayout.Visibility = ViewStates.Visible;
                _checkBox.Text = ViewModel.CheckBoxLabel;
                _image.SetImageResource(Resource.Drawable.partial_reimburse_warning);
            }

            _continue.Text = ViewModel.ButtonText;
        }

        /// <summary>
        /// Ticking enables continue at full opacity; unticking returns it to 60% and disabled.
        /// </summary>
        private void CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            _continue.Alpha = e.IsChecked ? 1 : 0.6f;
            _continue.Enabled = e.IsChecked;
        }

        private void ContinueClick(object sender, EventArgs e)
=> ViewModel.GoBackCredits();
    }
}
