/*
 * Shows a physical card request summary: card type, name, date, shipping address and commission,
 * each with its label from the view model. The title, back and info buttons come from a header
 * view found by id, and their clicks go to the view model's NavigateBack and ShowHelp.
 * DefineViewComponents looks up every view and calls SetupView once, which fills all text and
 * wires the handlers. The confirm tap starts NavigateNextAsync. UpdateContent is empty, so nothing
 * changes after the first fill.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.Cmd.PhysicalCardRequest
{
    [Activity(Label = "CmdPCRCardDetailsActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdPCRCardDetailsActivity : CmdBaseActivity<CmdPCRCardDetailsViewModel>
    {
        AppCompatTextView _title;
        TextView _subTitle;
        TextView _subTitleBold;
        TextView _cardTypeLabel;
        TextView _cardType;
        TextView _cardNameLabel;
        TextView _cardName;
        TextView _cardDateLabel;
        TextView _cardDate;
        TextView _cardAddressLabel;
        TextView _cardAddress;
        TextView _cardCommissionLabel;
        /// <summary>
        /// The commission fields keep their spelling as written, and each matches its resource id.
        /// </summary>
        TextView _cardComission;
        TextView _cardCommisionDetails;
        Button _confirmButton;
        Button _backBtn;
        Button _infoBtn;

        #region Abstract methods override

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The theme has no action bar, but the feature is still requested before
            // SetContentView, as Android requires for any window feature.
            Window.RequestFeature(WindowFeatures.ActionBar);
            SetContentView(Resource.Layout.cmd_pcr_card_details_activity);
            base.OnCreate(savedInstanceState);
            OverridePendingTransition(Resource.Animation.animate_scale_in, Resource.Animation.animate_slide_left_exit);
        }

        public override void DefineViewComponents()
        {
            // Header children are found by calling FindViewById on this view, which searches only
            // its own subtree. The title id and the two button ids are resolved there.
            View header = FindViewById(Resource.Id.appBar_Header);
            _subTitle = FindViewById<TextView>(Resource.Id.subTitle);
            _subTitleBold = FindViewById<TextView>(Resource.Id.subTitleBold);
            _cardTypeLabel = FindViewById<TextView>(Resource.Id.cardTypeLabel);
            _cardType = FindViewById<TextView>(Resource.Id.cardType);
            _cardNameLabel = FindViewById<TextView>(Resource.Id.cardNameLabel);
            _cardName = FindViewById<TextView>(Resource.Id.cardName);
            _cardDateLabel = FindViewById<TextView>(Resource.Id.cardDateLabel);
            _cardDate = FindViewById<TextView>(Resource.Id.cardDate);
            _cardAddressLabel = FindViewById<TextView>(Resource.Id.cardAddressLabel);
            _cardAddress = FindViewById<TextView>(Resource.Id.cardAddress);
            _cardCommissionLabel = FindViewById<TextView>(Resource.Id.cardCommissionLabel);
            _cardComission = FindViewById<TextView>(Resource.Id.cardComission);
            _cardCommisionDetails = FindViewById<TextView>(Resource.Id.cardCommisionDetails);
            _confirmButton = FindViewById<Button>(Resource.Id.confirmButton);

            _title = header.FindViewById<AppCompatTextView>(Resource.Id.actionBarTitle);
            _infoBtn = header.FindViewById<Button>(Resource.Id.actionBarInfoButton);
            _backBtn = header.FindViewById<Button>(Resource.Id.actionBarBackButton);

            SetupView();
        }

        #endregion

        #region Private methods

        void SetupView()
        {
            // Every text is set once here from the view model. A later change in the view model
            // will not show, because UpdateContent does nothing.
            _title.Text = ViewModel.Title;
            _subTitle.Text = ViewModel.CardDetailsMsgLabel;
            _subTitleBold.Text = ViewModel.CardDetailsMsgLabelBold;
            _cardTypeLabel.Text = ViewModel.CardDetailsCardTypeLabel;
            _cardType.Text = ViewModel.CardType;
            _cardNameLabel.Text = ViewModel.CardDetailsCardNameLabel;
            _cardName.Text = ViewModel.CardName;
            _cardDateLabel.Text = ViewModel.CardDetailsCardDateLabel;
            _cardDate.Text = ViewModel.CardDate;
            _cardAddressLabel.Text = ViewModel.CardDetailsCardShippingAddressLabel;
            _cardAddress.Text = ViewModel.CardShippingAddress;
            _cardCommissionLabel.Text = ViewModel.CardDetailsCardCommissionLabel;
            _cardComission.Text = ViewModel.CardCommission;
            _cardCommisionDetails.Text = ViewModel.CardDetailsCardCommissionDetailsLabel;
            _confirmButton.Text = ViewModel.ConfirmCardDetailsButtonLabel;

            // Handlers are added each time SetupView runs, which is once per DefineViewComponents
            // call. The confirm click starts NavigateNextAsync without awaiting it.
            _infoBtn.Click += (sender, e) => ViewModel.ShowHelp();
            _backBtn.Click += (sender, e) => ViewModel.NavigateBack();
            _confirmButton.Click += (object sender, EventArgs args) => ViewModel.NavigateNextAsync();
        }

        #endregion

        public override void UpdateContent()
        {
        }
    }
}
