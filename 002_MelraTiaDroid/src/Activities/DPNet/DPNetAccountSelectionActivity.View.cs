/*
 * Partial part of DPNetAccountSelectionActivity that copies the view model's texts and selected
 * account number into the views and attaches the click handlers.
 */
namespace MelraTia.Droid.Activities.DPNet
{
    public partial class DPNetAccountSelectionActivity
    {
        /// <summary>
        /// Fills the texts and wires the clicks once, after DefineViewComponents found the views.
        /// </summary>
        private void SetupView()
        {
            _title.Text = ViewModel.Title;
            _accountLabel.Text = ViewModel.DPNetAccountLabel;
            _accountNumber.Text = ViewModel.AccountSelectorListEntry.SelectedAccountNumber;
            _changeAccountText.Text = ViewModel.DPNetAccountSelectListBtn;
            _topInfo.Text = ViewModel.DPNetAccountTopInfo;
            _continueButton.Text = ViewModel.ButtonText;

            // Handlers are added with +=, so calling SetupView a second time would make every tap
            // fire its action twice.
            _backButton.Click += (sender, args) => ViewModel.NavigateBack();
            _infoBtn.Click += (sender, args) => ViewModel.ShowHelp();
            _changeAccountText.Click += (sender, args) => ViewModel.GoToAccountSelector();
            _continueButton.Click += async (sender, args) => await ViewModel.GoToSetAmountAsync();
        }
    }
}
