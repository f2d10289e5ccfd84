/*
 * Amount entry for a partial liquidation on the amount base, adding a subtitle from the view
 * model's description and a decimal keyboard.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text;
using MelraTia.Droid.Activities.MyProject.Base;
using MelraTia.Core.ViewModels.MyProject.MpAmount;

namespace MelraTia.Droid.Activities.MyProject.MpObjectiveLiquidation.PartialLiquidation
{
    [Activity(Label = "MpLiquidatePartialAmountActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpLiquidatePartialAmountActivity : MpBaseAmountActivity<MpObjectiveLiquidatePartialViewModel>
    {
        private TextView _subtitle;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Set before the content view: AdjustResize shrinks the window when the keyboard
            // opens, so the screen is not covered.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(MelraTia.Droid.Resource.Layout.mp_liquidate_partial_amount_activity);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            // The base runs first, so _editTextAmount is assigned before its input type is set.
            base.DefineViewComponents();
            _subtitle = FindViewById<TextView>(Resource.Id.subtitle);

            // Without the signed flag, the keyboard offers digits and a decimal point but no minus
            // sign.
            _editTextAmount.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
        }

        public override void UpdateContent()
        {
            base.UpdateContent();
            _subtitle.Text = ViewModel.DescriptionText;
        }
    }
}
