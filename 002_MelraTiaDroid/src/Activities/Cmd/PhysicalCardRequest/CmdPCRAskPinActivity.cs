/*
 * Shows a confirmation screen for a physical card request. It fills fixed labels and card details
 * from the view model, builds a pin instruction line with a bold middle part, and passes the
 * confirm tap to the view model's NavigateNext. OnCreate sets the layout before the base call.
 * DefineViewComponents looks up the views and fills them through SetupView. UpdateContent is
 * empty, so the text is written once and never refreshed from the view model.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.Cmd.PhysicalCardRequest
{
    [Activity(Label = "CmdPCRAskPinActivity")]
    public class CmdPCRAskPinActivity : CmdBaseActivity<CmdPCRAskPinViewModel>
    {
        TextView _subTitle;
        TextView _subTitleBold;
        TextView _cardTypeLabel;
        TextView _cardType;
        TextView _cardNameLabel;
        TextView _cardName;
        TextView _cardDateLabel;
        TextView _cardDate;
        TextView _pinDetails;
        Button _confirmButton;

        #region Abstract methods override

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // RequestFeature must come before SetContentView, because Android throws if a window
            // feature is requested after content has been added.
            Window.RequestFeature(WindowFeatures.ActionBar);
            SetContentView(Resource.Layout.cmd_pcr_ask_pin_activity);
            base.OnCreate(savedInstanceState);
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            // The incoming screen scales in while the previous one slides out to the left.
            OverridePendingTransition(Resource.Animation.animate_scale_in, Resource.Animation.animate_slide_left_exit);
        }

        public override void DefineViewComponents()
        {
            _subTitle = FindViewById<TextView>(Resource.Id.subTitle);
            _subTitleBold = FindViewById<TextView>(Resource.Id.subTitleBold);
            _cardTypeLabel = FindViewById<TextView>(Resource.Id.cardTypeLabel);
            _cardType = FindViewById<TextView>(Resource.Id.cardType);
            _cardNameLabel = FindViewById<TextView>(Resource.Id.cardNameLabel);
            _cardName = FindViewById<TextView>(Resource.Id.cardName);
            _cardDateLabel = FindViewById<TextView>(Resource.Id.cardDateLabel);
            _cardDate = FindViewById<TextView>(Resource.Id.cardDate);
            _pinDetails = FindViewById<TextView>(Resource.Id.pinDetails);
            _confirmButton = FindViewById<Button>(Resource.Id.confirmButton);

            SetupView();
        }

        public override void UpdateContent()
        {
        }

        #endregion

        #region Private methods

        void SetupView()
        {
            _subTitle.Text = ViewModel.AskPinMsgLabel;
            _subTitleBold.Text = ViewModel.AskPinMsgLabelBold;
            _cardTypeLabel.Text = ViewModel.AskPinCardTypeLabel;
            _cardType.Text = ViewModel.CardType;
            _cardNameLabel.Text = ViewModel.AskPinCardNameLabel;
            _cardName.Text = ViewModel.CardName;
            _cardDateLabel.Text = ViewModel.AskPinCardDateLabel;
            _cardDate.Text = ViewModel.CardDate;
            // The instruction line is built in three parts: the plain pre text, then the bolder
            // part with a space on each side so it does not touch its neighbours, then the post
            // text. For example, pre "A", bold "B" and post "C" read "A B C" with B in bold.
            _pinDetails.Text = ViewModel.AskPinInstructionsPreLabel;
            _pinDetails.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.AskPinInstructionsLabelBolder + " "));
            // A null post label becomes an empty string, which appends nothing.
            _pinDetails.Append(ViewModel.AskPinInstructionsPostLabel ?? "");
            _confirmButton.Text = ViewModel.ConfirmAskPinButtonLabel;

            _confirmButton.Click += (object sender, EventArgs args) => ViewModel.NavigateNext();
        }

        #endregion
    }
}
