/*
 * Form screen over CreditCardTransferPermanentViewModel using the shared ChargeCardPage layout;
 * after the base click bindings, its confirm button is bound to the view model's service call.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Droid.OtherComponents;
using MelraTia.Droid.Utils;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "CreditCardTransferPermanentActivity")]
    public class CreditCardTransferPermanentActivity : BaseFormActivity<CreditCardTransferPermanentViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.ChargeCardPage);
            base.OnCreate(bundle);
        }

        public override void BindClicks()
        {
            base.BindClicks();

            ComponentBinder.Bind(FindViewById<Button>(Resource.Id.btn_confirm), ViewModel.CallServiceButton, null);
        }
    }
}
