/*
 * Shows the amount screen for setting the savings amount, reusing the amount field from
 * MpBaseAmountActivity. It adds a subtitle, a six-character input limit and a locked field when
 * the view model fixes the amount.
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
    [Activity(Label = "MpSetAmountActivity",
          Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpSetAmountActivity : MpBaseAmountActivity<MpSetAmountViewModel>
    {
        TextView _subtitle;

        protected override void OnCreate(Bundle savedInstanceState)
        {

            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(Resource.Layout.activity_mp_set_amount);
            base.OnCreate(savedInstanceState);
            
            // The amount field exists after base.OnCreate, so a fixed amount can be written into
            // it. The int cast truncates, so a ReinforcementAmount of 150.75 shows as 150, and the
            // field is disabled so it cannot be edited.
            if (ViewModel.HasFixedAmount)
            {
                _editTextAmount.Text = ((int)ViewModel.ReinforcementAmount).ToString();
                _editTextAmount.Enabled = false;
            }
        }
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            _subtitle = FindViewById<TextView>(Resource.Id.subtitle);
            _subtitle.Text = ViewModel.DescriptionText; ;
            _amountText.Text = ViewModel.MinimumAmountText;
            _amountText.Visibility = ViewStates.Visible;
            // Entry is limited to six characters, so 999999 fits and a seventh digit is rejected.
            _editTextAmount.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(6) });
        }

        public override void ValidateButton()
        {
            base.ValidateButton();
            // Input with no validation error keeps the minimum-amount hint visible under the
            // field.
            if (!ViewModel.HasError)
            {
                _amountText.Visibility = ViewStates.Visible;
            }

        }
    }
}
