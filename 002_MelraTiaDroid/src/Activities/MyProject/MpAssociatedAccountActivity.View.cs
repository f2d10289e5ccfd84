namespace MelraTia.Droid.Activities.MyProject
{
    public partial class MpAssociatedAccountActivity
    {
        /// <summary>
        /// Fills the texts and wires the clicks once, after DefineViewComponents found the views.
        /// </summary>
        private void SetupView()
        {
            _accountNumber.Text = ViewModel.AccountSelectorListEntry.SelectedAccountNumber;
            _changeAccountText.Text = ViewModel.AssociatedChangeButton;
            _continueButton.Text = ViewModel.AssociatedButton;

            _backButton.Click += OnBackClick;
            _changeAccountText.Click += OnAccountSelectClick;
            _continueButton.Click += OnContinueClick;
        }
    }
}
