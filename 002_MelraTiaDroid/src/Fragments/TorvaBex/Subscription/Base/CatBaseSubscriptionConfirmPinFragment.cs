/*
 * Fills the PIN screen's title, info text and Continue label from the confirm-PIN view model,
 * after the base PIN fragment has looked up those views.
 */
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Fragments.TorvaBex.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.Base
{
    public class CatBaseSubscriptionConfirmPinFragment<T> : BasePINCatFragment<T> where T : CatBaseSubscriptionConfirmPinViewModel, new()
    {

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();

            PinTitle.Text = ViewModel.Title;
            PinInfo.Text = ViewModel.PinInfoText;
            ContinueButton.Text = ViewModel.PinButtonText;
        }
    }
}
