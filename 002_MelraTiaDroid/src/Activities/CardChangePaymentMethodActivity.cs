/*
 * A list screen for changing a credit card's payment method. It loads ChangePaymentMethodPage and,
 * after the base click bindings, binds the confirm button to the view model's service call.
 */
using Android.App;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Droid.OtherComponents;
using MelraTia.Droid.Utils;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "CardChangePaymentMethodActivity")]
    public class CardChangePaymentMethodActivity : BaseListActivity<CreditCardChangePaymentMethodViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.ChangePaymentMethodPage);
            base.OnCreate(bundle);
        }

        public override void BindClicks()
        {
            base.BindClicks();

            ComponentBinder.Bind(FindViewById<Button>(Resource.Id.btn_confirm), ViewModel.CallServiceButton, null);

        }
    }
}
