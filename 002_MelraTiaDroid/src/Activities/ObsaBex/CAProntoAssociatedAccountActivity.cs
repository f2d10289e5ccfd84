/*
 * Shows an account-association screen. After the layout is set, DefineViewComponents looks up the
 * title, subtitle, account label, account number, change link, continue button and back arrow,
 * fills their text from CapAssociatedAccountViewModel and wires their clicks. The continue button
 * moves to the pre-hire step through GoToPreHire, and the change link opens the account selector
 * through the view model's navigation service. The back arrow and the system back key both call
 * NavigateBack. OnResume rewrites the account number from the view model's selected entry.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.ViewModels.ObsaBex;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.ObsaBex
{
    [Activity(Label = "CAProntoAssociatedAccountActivity", Theme = "@style/CAProntoThemeNoActionBar")]
    public class CAProntoAssociatedAccountActivity : CAProntoBaseActivity<CapAssociatedAccountViewModel>
    {
        #region Private members

        private TextView _accountTitle;
        private TextView _accountSubTitleLabel;

        private TextView _accountLabel;
        private TextView _accountNumberValue;

        private TextView _associatedAnotherAccountLabel;

        private Button _associatedAccountButton;
        private ImageView _backNavigate;

        #endregion

        #region Base Class override

        /// <summary>
        /// The layout is set before base.OnCreate, so any FindViewById call reached during the base
        /// setup finds this screen's views instead of null.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.View_CAProntoAssociatedAccount);

            base.OnCreate(savedInstanceState);
        }

        #endregion

        #region Abstract implementation

        public override void DefineViewComponents()
        {
            _accountTitle = FindViewById<TextView>(Resource.Id.CAProntoAA_AccountTitle);
            _accountSubTitleLabel = FindViewById<TextView>(Resource.Id.CAProntoAA_AccountSubTitle);

            _accountLabel = FindViewById<TextView>(Resource.Id.CAProntoAA_AccountLabel);
            _accountNumberValue = FindViewById<TextView>(Resource.Id.CAProntoAA_AccountSelectedNumber);

            _associatedAnotherAccountLabel = FindViewById<TextView>(Resource.Id.CAProntoAA_AnotherAccountLabel);
            _associatedAccountButton = FindViewById<Button>(Resource.Id.AA_AccountButton);
            _backNavigate = FindViewById<ImageView>(Resource.Id.CAProntoAA_BackBtn);

            SetResources();

            _associatedAccountButton.Click += AssociatedAccountButtonClick;
            _associatedAnotherAccountLabel.Click += AssociatedAnotherAccountClick;
            _backNavigate.Click += BackNavigateClick;
        }

        private void BackNavigateClick(object sender, EventArgs e)
        {
            ViewModel.NavigateBack();
        }

        private void AssociatedAnotherAccountClick(object sender, EventArgs e)
        {
            ViewModel.NavigationService.GoToCapAccountSelector();
        }

        private void AssociatedAccountButtonClick(object sender, EventArgs e)
        {
            ViewModel.GoToPreHire();
        }

        /// <summary>
        /// The default back handling is not called, so the activity is not finished directly;
        /// navigation is left to the view model, the same as the back arrow.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        public override void UpdateContent()
        {
        }

        /// <summary>
        /// Refreshes the shown account number each time the screen comes back to the front, for
        /// example after the account selector. Nothing is written when the view has not been looked
        /// up yet or the view model has no selected entry.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            if(_accountNumberValue != null)
            {
                if(ViewModel.AccountSelectorListEntry != null)
                {
                    _accountNumberValue.Text = ViewModel.AccountSelectorListEntry.SelectedAccountNumber;
                }
            }
        }

        private void SetResources()
        {
            _accountTitle.Text = ViewModel.AssociatedAccountTitle;

            // Append adds to any text already in the layout. The plain subtitle ends with a space,
            // so the plain text and the bold text that follows are joined by exactly one space.
            _accountSubTitleLabel.Append(ViewModel.AssociatedAccountSubtitle + " ");
            _accountSubTitleLabel.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.AssociatedAccountSubtitleBold));

            _accountLabel.Text = ViewModel.AssociatedAccount;
            _accountNumberValue.Text = ViewModel.AccountSelectorListEntry.SelectedAccountNumber;

            _associatedAnotherAccountLabel.Text = ViewModel.AssociatedChangeButton;
            _associatedAccountButton.Text = ViewModel.AssociatedButton;
        }
        #endregion
    }
}
