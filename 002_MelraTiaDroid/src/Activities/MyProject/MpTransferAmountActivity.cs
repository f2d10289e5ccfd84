/*
 * Amount entry screen for a transfer. It reuses the shared amount layout and MpBaseAmountActivity,
 * and adds a subtitle taken from the view model's description text.
 */
using Android.App;
using Android.Runtime;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.MyProject.MpAmount;
using MelraTia.Droid.Activities.MyProject.Base;

namespace MelraTia.Droid.Activities.MyProject
{
    [Activity(Label = "MpTransferAmountActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpTransferAmountActivity : MpBaseAmountActivity<MpTransferAmountViewModel>
    {
        TextView _subtitle;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(Resource.Layout.mp_amount_generic_activity);

            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            // The base call comes first because the following lines use views such as the
            // inherited _editTextAmount. The new input type accepts digits with a decimal point.
            base.DefineViewComponents();
            _subtitle = FindViewById<TextView>(Resource.Id.subtitle);
            _editTextAmount.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
        }

        public override void UpdateContent()
        {
            base.UpdateContent();
            _subtitle.Text = ViewModel.DescriptionText;
        }
    }
}
