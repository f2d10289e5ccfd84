/*
 * Shows the amount screen for a one-off reinforcement, reusing the amount entry from
 * MpBaseAmountActivity and adding the source account rows. Each override calls its base first and
 * then adjusts its own views, so the base setup is in place before the account texts and the
 * minimum-amount hint are applied.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia;
using MelraTia.App;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.MyProject.Base;
using MelraTia.Core.ViewModels.MyProject.MpAmount;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Activities.MyProject.Base;

namespace MelraTia.Droid.Activities.MyProject
{
    [Activity(Label = "MpManagementOneOffReinforcementSetAmountActivity",
          Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpReinforceActivity : MpBaseAmountActivity<MpReinforceViewModel>
    {
        private TextView _accountLabel;
        private TextView _accountNumber;

        protected override void OnCreate(Bundle savedInstanceState)
        {

            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(Resource.Layout.activity_mp_management_one_off_reinforcement_set_amount);
            base.OnCreate(savedInstanceState);
        }
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            _accountLabel = FindViewById<TextView>(Resource.Id.txt_source_account_label);
            _accountNumber = FindViewById<TextView>(Resource.Id.txt_source_account);
            // The input type accepts numbers with a decimal point, such as 25.50, so the keyboard
            // offers a decimal key.
            _editTextAmount.InputType = Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal;
        }


        public override void UpdateContent()
        {
            base.UpdateContent();
            _accountLabel.Text = ViewModel.AccountLabel;
            _accountNumber.Text = ViewModel.AccountNumber;
            // This is set after base.UpdateContent, so the minimum-amount text replaces any text
            // the base assigned to this view.
            _amountText.Text = ViewModel.MinimumAmountText;

        }

        public override void ValidateButton()
        {
            base.ValidateButton();
            // Once validation finds no error the hint is shown again. When there is an error, its
            // visibility stays as the base left it.
            if (!ViewModel.HasError)
            {
                _amountText.Visibility = ViewStates.Visible;
            }
        }

    }
}
