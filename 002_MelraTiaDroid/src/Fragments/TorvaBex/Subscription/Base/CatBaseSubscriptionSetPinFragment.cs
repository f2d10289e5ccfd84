/*
 * Fills the PIN screen's title, info text and continue button label from the set-PIN view model
 * after the base PIN fragment's own setup.
 */
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Fragments.TorvaBex.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.Base
{
    public class CatBaseSubscriptionSetPinFragment<T> : BasePINCatFragment<T>
        where T : CatBaseSubscriptionSetPinViewModel, new()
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
