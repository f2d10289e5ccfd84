/*
 * Fills the inherited error screen with the title, info text and continue-button label from the
 * different-PIN error view model, after the base has set up its views.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Activities.TorvaBex.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.Base
{
    public class CatBaseSubscriptionDifferentPinErrorActivity<T> : CatBaseErrorActivity<T> where T : CatBaseSubscriptionDifferentPinErrorViewModel, new()
    {
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();

            ErrorTitle.Text = ViewModel.ErrorTitle;
            ErrorInfo.Text = ViewModel.ErrorInfo;
            ErrorContinueButton.Text = ViewModel.ErrorContinueButtonText;
        }
    }
}
