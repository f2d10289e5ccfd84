namespace MelraTia.Core.ViewModels.CardWallet.CwError
{
    using MelraTia.App;

    /// <summary>
    /// Class to display Activation Error Screen
    /// </summary>
    public class CwActivationErrorViewModel : CwBaseErrorViewModel
    {
        /// <summary>
        /// Your View Will Appear method
        /// </summary>
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = this.GetLocationIDString("cwactivationerror");
            base.ViewWillAppear();
        }

        /// <inheritdoc/>
        public override void NavigateNext()
        {
            // Returns to the activation screen instead of the previous one, leaving the PIN entry
            // screens.
            this.NavigationService.GoBackToCwActivation();
        }
    }
}
