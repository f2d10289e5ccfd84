namespace MelraTia.Core.ViewModels.CardWallet.CwError
{
    using MelraTia.App;

    /// <summary>
    /// Class to display Activation Pin Error Screen
    /// </summary>
    public class CwActivationPinErrorViewModel : CwBaseErrorViewModel
    {
        /// <summary>
        /// Your View Will Appear method
        /// </summary>
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = this.GetLocationIDString("cwactivationpinerror");

            base.ViewWillAppear();
        }

        /// <inheritdoc/>
        public override void NavigateNext()
        {
            // Same target as the general activation error, so both errors restart the wallet
            // activation flow.
            this.NavigationService.GoBackToCwActivation();
        }
    }
}
