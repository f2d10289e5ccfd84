/*
 * Shows one credit's details: the amount owed, a list of credit info and refund and revoke
 * buttons. DefineViewComponents finds the views, wires the buttons and the back image, and sets
 * the title once. UpdateContent rebuilds the list, collapses the buttons to a single refund button
 * when ShouldBlockRecover is true, and then fills the text fields from the ViewModel and
 * SelectedCapCredit.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.Core.ViewModels.ObsaBex;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.OtherComponents.ObsaBex;
using DorroVan;
using Android.Support.V7.Widget;

namespace MelraTia.Droid.Activities.ObsaBex
{
    [Activity(Label = "ObsaBexCreditDetailActivity", Theme = "@style/ObsaBexThemeNoActionBar")]
	public class ObsaBexCreditDetailActivity : CAProntoBaseActivity<CapCreditDetailViewModel>
    {
        //Buttons
        LinearLayout _revokeBtn;
        LinearLayout _refundBtn;
        /// <summary>
        /// This is the alternative to the refund/revoke pair, and BlockRevoke makes it visible.
        /// </summary>
        LinearLayout _refundBtnSingle;

        ImageView _backIv;

        //Top_layout

        TextView _titleTv;
        TextView _contractNumber;
        TextView _contractId;
        TextView _amountOwedLabel;
        TextView _amountOwedValue;
        TextView _revokeLabel;
        TextView _refundLabel;
        TextView _refundSingleLabel;
        RecyclerView _recyclerView;

        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_cap_detail_credito);
            base.OnCreate(bundle);
        }

        public override void DefineViewComponents()
        {
            _backIv = FindViewById<ImageView>(Resource.Id.navigateBackImage);
            _titleTv = FindViewById<TextView>(Resource.Id.locationTitleLabel);
            _refundBtn = FindViewById<LinearLayout>(Resource.Id.refundBtn);
            _refundBtnSingle = FindViewById<LinearLayout>(Resource.Id.refundBtnSingle);
            _revokeBtn = FindViewById<LinearLayout>(Resource.Id.revokeBtn);
            _contractNumber = FindViewById<TextView>(Resource.Id.creditContractNumber);
            _contractId = FindViewById<TextView>(Resource.Id.creditId);
            _amountOwedLabel = FindViewById<TextView>(Resource.Id.amountOwedLabel);
            _amountOwedValue = FindViewById<TextView>(Resource.Id.amountOwedValue);
            _revokeLabel = FindViewById<TextView>(Resource.Id.revokeLabel);
            _refundLabel = FindViewById<TextView>(Resource.Id.refundLabel);
            _refundSingleLabel = FindViewById<TextView>(Resource.Id.refundSingleLabel);
            _recyclerView = FindViewById<RecyclerView>(Resource.Id.capBaseRecycleView);

            // Both refund buttons share RefundBtnClick, so refund goes through
            // NavigateToCreditRefund whichever layout is showing.
            _refundBtnSingle.Click += RefundBtnClick;
            _refundBtn.Click += RefundBtnClick;
            _revokeBtn.Click += RevokeBtnClick;
            _backIv.Click += (sender, obj) =>
            {
                ViewModel.NavigateBack();
            };

            _titleTv.Text = ViewModel.Title;
        }

        void RevokeBtnClick(object sender, EventArgs e)
        {
            ViewModel.NavigateToCreditRevoke();
        }

        void RefundBtnClick(object sender, EventArgs e)
        {
            ViewModel.NavigateToCreditRefund();
        }

        public override void UpdateContent()
        {
            // A new adapter and layout manager are created on every UpdateContent call, replacing
            // the previous ones.
            _recyclerView.SetAdapter(new RevokeCreditAdapter(ViewModel.CreditInfoList));
            _recyclerView.SetLayoutManager(new LinearLayoutManager(this));

            // Only the true case changes visibility; when false, the buttons keep whatever
            // visibility they already had.
            if (ViewModel.ShouldBlockRecover)
            {
                BlockRevoke();
            }

            SetDataViewComponents();
        }

        private void SetDataViewComponents()
        {
            // The sources cross the field names: _contractNumber shows CreditId and _contractId
            // shows CreditTypeName.
            _contractNumber.Text = ViewModel.CreditId;
            _contractId.Text = ViewModel.CreditTypeName;
            _amountOwedLabel.Text = ViewModel.MissingAmount;
            // The amount comes from SelectedCapCredit.MontanteDivida through
            // VMFormatter.ToAmountFormat, so SelectedCapCredit must be set before this runs.
            _amountOwedValue.Text = VMFormatter.ToAmountFormat(ViewModel.SelectedCapCredit.MontanteDivida);
            // _revokeLabel takes ReeimburseButtonText, while both refund labels take
            // LiquidateButtonText, so the single and paired refund buttons read the same.
            _revokeLabel.Text = ViewModel.ReeimburseButtonText;
            _refundLabel.Text = ViewModel.LiquidateButtonText;
            _refundSingleLabel.Text = ViewModel.LiquidateButtonText;
        }

        void BlockRevoke()
        {

            // Gone rather than Invisible, so the hidden pair gives up its space to the single
            // refund button.
            _refundBtn.Visibility = Android.Views.ViewStates.Gone;
            _revokeBtn.Visibility = Android.Views.ViewStates.Gone;
            _refundBtnSingle.Visibility = Android.Views.ViewStates.Visible;
           
        }
    }
}
