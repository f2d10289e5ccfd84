/*
 * Shows the partial-liquidation amount screen. It sets its own layout and keyboard mode, lets the
 * shared amount base class do its creation steps, then adds a subtitle from the view model and a
 * decimal keypad on the amount field.
 */
using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidatePartial;
using MelraTia.Droid.Activities.MyProject.Base;

namespace MelraTia.Droid.Activities.MyProject.MpLiquidation.MpAccountLiquidation.PartialLiquidation
{
    [Activity(Label = "MpAccountLiquidatePartialActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpAccountLiquidatePartialActivity : MpBaseAmountActivity<MpAccountLiquidatePartialViewModel>
    {
        private TextView _subtitle;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetSoftInputMode(SoftInput.AdjustResize);

            SetContentView(Resource.Layout.MyProject_Liquidation_AccountLiquidation);

            // Called after the layout and soft-input mode are set.
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            _subtitle = FindViewById<TextView>(Resource.Id.account_liquidation_partial_text);
            _subtitle.Text = ViewModel.DescriptionText;
            // ClassNumber with NumberFlagDecimal gives a numeric keypad that accepts a decimal
            // point but no minus sign.
            _editTextAmount.InputType = InputTypes.NumberFlagDecimal | InputTypes.ClassNumber;
        }
    }
}
