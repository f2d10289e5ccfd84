namespace MelraTia.Core.ViewModels.CardWallet.CwError
{
    using MelraTia.App;
    using MelraTia.Core.Language;

    /// <summary>
    /// Class to display Authentication Error Screen
    /// </summary>
    public class CwAuthenticationErrorViewModel : CwBaseErrorViewModel
    {
        /// <summary>
        /// Your View Will Appear method
        /// </summary>
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = this.GetLocationIDString("cwauthenticationerror");

            base.ViewWillAppear();
        }

        /// <inheritdoc/>
        public override void NavigateNext() => this.NavigateBack();
    }
}
