/*
 * Shows the revoke-credit screen: the associated account, an info list in a RecyclerView and a
 * confirm button that calls RevokeCreditAsync. Views are found and click handlers attached in
 * DefineViewComponents. SetupView runs on each UpdateContent and rebuilds the adapter and layout
 * manager each time. Lacking funds or a service error fades the account row and the list, while
 * only a service error also fades and disables the confirm button.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.ObsaBex.CAPRevoke;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.OtherComponents.ObsaBex;

namespace MelraTia.Droid.Activities.ObsaBex.CAPRevoke
{
    [Activity(Label = "CAProntoRevokeCreditActivity", Theme = "@style/CAProntoThemeNoActionBar")]
    public class CAProntoRevokeCreditActivity : CAProntoBaseActivity<CapRevokeCreditViewModel>
    {
        ImageButton _backButton;
        Button _continueButton;
        TextView _title;
        TextView _infoTv;
        TextView _accountLabel;
        TextView _accountValue;
        TextView _balanceInfoError;
        TextView _balanceInfoText;
        ImageView _infoicon;
        RecyclerView _recyclerView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Set before the layout is inflated, so the window resizes when the soft keyboard
            // opens.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(Resource.Layout.activity_capronto_revoke_credit);
            base.OnCreate(savedInstanceState);
        }
        public override void DefineViewComponents()
        {
            _accountLabel = FindViewById<TextView>(Resource.Id.associated_account_label);
            _accountValue = FindViewById<TextView>(Resource.Id.revock_associate_account_value);
            _backButton = FindViewById<ImageButton>(Resource.Id.capronto_revoke_back);
            _continueButton = FindViewById<Button>(Resource.Id.button_account_and_continue);
            _infoicon = FindViewById<ImageView>(Resource.Id.capronto_revoke_info);
            _title = FindViewById<TextView>(Resource.Id.revoke_title);
            _infoTv = FindViewById<TextView>(Resource.Id.textview_viewcapronto_revoku_info);
            _recyclerView = FindViewById<RecyclerView>(Resource.Id.revokeCredit_list);
            _balanceInfoError = FindViewById<TextView>(Resource.Id.revoke_balance_info_error);
            _balanceInfoText = FindViewById<TextView>(Resource.Id.revoke_balance_info_text);

            _backButton.Click += (object sender, System.EventArgs args) => ViewModel.NavigateBack();
            _continueButton.Click += (object sender, System.EventArgs args) => ViewModel.RevokeCreditAsync();
            _infoicon.Click += (object sender, System.EventArgs args) => ViewModel.ShowHelp();
        }

        public override void UpdateContent()
        {
            SetupView();
        }

        private void SetupView()
        {
            _title.Text = ViewModel.Title;
            _infoTv.Text = ViewModel.InfoLabel;
            // A new adapter is made on every SetupView call. It is attached at the end, after
            // IsFaded has been set.
            RevokeCreditAdapter mAdapter = new RevokeCreditAdapter(ViewModel.InfoList);
            _accountLabel.Text = ViewModel.AssociatedDOAccountText;
            _accountValue.Text = ViewModel.AssociatedDOAccount;
            _continueButton.Text = ViewModel.ConfirmButtonTitle;
            _balanceInfoText.Text = ViewModel.InformationText;
            // Fade rule: alpha is 0.4 when funds are short or a service error is present, and 1
            // otherwise. Enough funds and no error give 1; short funds with no error give 0.4 but
            // leave the button enabled.
            _accountLabel.Alpha = !ViewModel.HasEnoughAvailableFunds || ViewModel.HasServiceError ? (float) 0.4 : (float) 1;
            _accountValue.Alpha = !ViewModel.HasEnoughAvailableFunds || ViewModel.HasServiceError ? (float) 0.4 : (float) 1;
            mAdapter.IsFaded = !ViewModel.HasEnoughAvailableFunds || ViewModel.HasServiceError;
            // Only a service error disables the button, and nothing in this method re-enables it.
            if (ViewModel.HasServiceError)
            {
                _continueButton.Alpha = (float) 0.4;
                _continueButton.Enabled = false;
            }
            _recyclerView.SetAdapter(mAdapter);
            // A new layout manager goes with each new adapter.
            _recyclerView.SetLayoutManager(new LinearLayoutManager(this));
        }
    }
}
