/*
 * Shows the closing summary of a physical card request, filled once from a view model of type T.
 * OnCreate sets the layout, and DefineViewComponents looks up every label, value and button in it
 * before calling SetupView. SetupView copies the view model's texts into those views and wires the
 * confirm button to NavigateNext. Subclasses only choose the view model type.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.Text;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest.Base;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.Cmd.PhysicalCardRequest.Base
{
    [Activity(Label = "CmdPCRBaseSuccessActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdPCRBaseSuccessActivity<T> : CmdBaseActivity<T> where T : CmdPCRBaseSuccessViewModel, new()
    {
        TextView _title,
                 _cardTypeLabel,
                 _cardType,
                 _cardNameLabel,
                 _cardName,
                 _cardDateLabel,
                 _cardDate,
                 _cardAddressLabel,
                 _cardAddress,
                 _smsInstructions,
                 _documentationInstructions;

        Button _confirmButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // RequestFeature has to run before SetContentView, because Android rejects window
            // feature requests once content has been added.
            Window.RequestFeature(WindowFeatures.NoTitle);
            // DefineViewComponents looks up views from this layout, so the layout must be in place
            // before that method runs.
            SetContentView(Resource.Layout.cmd_pcr_success);
            base.OnCreate(savedInstanceState);
            // Sets the enter and exit animations for the transition that opened this activity.
            OverridePendingTransition(Resource.Animation.activity_in_from_right, Resource.Animation.activity_out_none);
        }

        public override void DefineViewComponents()
        {
            _title = FindViewById<TextView>(Resource.Id.userCardTitle);
            _cardTypeLabel = FindViewById<TextView>(Resource.Id.userCardDetailsLabelCardType);
            _cardType = FindViewById<TextView>(Resource.Id.userCardDetailsCardType);
            _cardNameLabel = FindViewById<TextView>(Resource.Id.userCardDetailsLabelCardName);
            _cardName = FindViewById<TextView>(Resource.Id.userCardDetailsCardName);
            _cardDateLabel = FindViewById<TextView>(Resource.Id.userCardDetailsLabelCardRequestDate);
            _cardDate = FindViewById<TextView>(Resource.Id.userCardDetailsCardRequestDate);
            _cardAddressLabel = FindViewById<TextView>(Resource.Id.userCardDetailsLabelShippingAddress);
            _cardAddress = FindViewById<TextView>(Resource.Id.userCardDetailsShippingAddress);
            _smsInstructions = FindViewById<TextView>(Resource.Id.userCardDetailsSMSInstructionsLabel);
            _documentationInstructions = FindViewById<TextView>(Resource.Id.userCardDetailsDocumentationInstructionsLabel);
            _confirmButton = FindViewById<Button>(Resource.Id.cmd_btn_goodbye);

            SetupView();
        }

        void SetupView()
        {
            _title.Text                = ViewModel.UserCardTitle;
            _cardTypeLabel.Text        = ViewModel.UserCardDetailsCardTypeLabel;
            _cardNameLabel.Text        = ViewModel.UserCardDetailsCardNameLabel;
            _cardDateLabel.Text        = ViewModel.UserCardDetailsCardRequestDateLabel;
            _cardAddressLabel.Text     = ViewModel.ShippingAddressLabel;

            _cardType.Text             = ViewModel.CardType;
            _cardName.Text             = ViewModel.UserName;
            _cardDate.Text             = ViewModel.RequireDate;
            _cardAddress.Text          = ViewModel.ShippingAddress;
            // When the view model has no shipping address (null or empty), both the label and its
            // value become Invisible rather than Gone, so the layout keeps their space.
            _cardAddressLabel.Visibility = string.IsNullOrEmpty(ViewModel.ShippingAddress) ? ViewStates.Invisible : ViewStates.Visible;
            _cardAddress.Visibility = string.IsNullOrEmpty(ViewModel.ShippingAddress) ? ViewStates.Invisible : ViewStates.Visible;

            _smsInstructions.Text      = ViewModel.UserCardDetailsSMSInstructionsLabel;
            // The bold part is padded with a space on each side so it does not run into the plain
            // text around it, and the three pieces read as one sentence.
            _smsInstructions.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.UserCardDetailsSMSInstructionsPinLabelBold + " "));
            _smsInstructions.Append(ViewModel.UserCardDetailsSMSInstructionsLastLabel);

            // The view model strings are parsed as HTML together with the added <b> tag, so only
            // the second string appears bold.
            _documentationInstructions.TextFormatted = HtmlCompat.FromHtml(
                ViewModel.UserCardDetailsDocumentationInstructionsLabel + 
                " <b>" +
                ViewModel.UserCardDetailsDocumentationInstructionsLabelBold + 
                "</b>", HtmlCompat.FromHtmlModeLegacy);

            _confirmButton.Text        = ViewModel.GoBackUserCardDetailsButtonLabel;

            // SetupView must run only once per instance, because every call attaches another
            // handler and a single tap would then call NavigateNext once per handler.
            _confirmButton.Click += delegate(object sender, System.EventArgs args)
            {
                ViewModel.NavigateNext();
            };
        }

        /// <summary>
        /// All content is written by SetupView, so refreshes that go through UpdateContent leave
        /// this screen unchanged.
        /// </summary>
        public override void UpdateContent()
        {
            
        }
    }
}
