/*
 * Shared confirmation screen for liquidation flows whose view model derives from
 * CapBaseConfirmationViewModel. It inflates one fixed layout, binds title, button, account and a
 * three-part subtitle from the view model on every UpdateContent, and routes the back image,
 * continue button, cancel label and info icon to view-model actions. Subclasses extend SetupView
 * and DefineViewComponents, and use the protected RecyclerView for their own list.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.ObsaBex.Base;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.ObsaBex.CAPLiquidation
{
    [Activity(Label = "CAProntoBaseConfirmationActivity", Theme = "@style/CAProntoThemeNoActionBar")]
    public class
        CAProntoBaseConfirmationActivity<T> : CAProntoBaseActivity<T> where T : CapBaseConfirmationViewModel, new()
    {
        private ImageButton _backButton;
        private Button _continueButton;
        private ImageView _info;
        protected TextView _infoLabel;
        private TextView _title;

        private TextView _subtitleLabel;
        private TextView _accountLabel;
        private TextView _accountValue;
        private TextView _insufficientFoundsLabel;
        private TextView _cancelLabel;

        protected RecyclerView RecyclerView;
        protected TextView ReturnToCreditsText;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The window resizes when the keyboard opens instead of letting it cover the content.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            // The layout has to exist before base.OnCreate, because that call runs
            // DefineViewComponents and its FindViewById lookups would otherwise return null.
            SetContentView(Resource.Layout.ca_pronto_total_liquidation_confirmation_view);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<ImageButton>(Resource.Id.cpe_model_close_image_btn);
            _continueButton = FindViewById<Button>(Resource.Id.capl_liquidate_partial_continue);
            _title = FindViewById<TextView>(Resource.Id.capl_confirmation_page_title);

            _subtitleLabel = FindViewById<TextView>(Resource.Id.capl_confirmation_subtitle);
            _accountLabel = FindViewById<TextView>(Resource.Id.capl_confirmation_account);
            _accountValue = FindViewById<TextView>(Resource.Id.capl_confirmation_account_number);
            _insufficientFoundsLabel = FindViewById<TextView>(Resource.Id.capl_confirmation_insufficient_balance);
            _cancelLabel = FindViewById<TextView>(Resource.Id.capl_confirmation_reimburse_cancel);
            _info = FindViewById<ImageView>(Resource.Id.capl_confirmation_info);
            RecyclerView = FindViewById<RecyclerView>(Resource.Id.reimburse_confirmation_list);

            SetComponentEvents();
        }

        public override void UpdateContent()
        {
            SetupView();
        }

        /// <summary>
        /// Back goes straight to the view model, skipping the CanNavigateBack checks of the base
        /// class.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        protected virtual void SetupView()
        {
            _title.Text = ViewModel.Title;
            _continueButton.Text = ViewModel.ButtonText;
            _subtitleLabel.TextFormatted = GetSubtitleText();
            _accountLabel.Text = ViewModel.AssociatedDOAccountText;
            _accountValue.Text = ViewModel.AssociatedDOAccount;

            // With too little balance the account label and number drop to 40% opacity.
            if (ViewModel.HasEnoughBalance == false)
            {
                _accountLabel.Alpha = 0.4f;
                _accountValue.Alpha = 0.4f;
            }
        }

        private void SetComponentEvents()
        {
            _backButton.Click += (sender, args) => ViewModel.NavigateBack();
            _continueButton.Click += (sender, args) => ViewModel.ConfirmAsync();

            // The cancel label becomes tappable and hands control to the view model's
            // GoBackToContracts.
            _cancelLabel.Clickable = true;
            _cancelLabel.Click += (sender, args) => ViewModel.GoBackToContracts();

            _info.Click += (sender, args) => ViewModel.ShowHelp();
        }

        /// <summary>
        /// Builds the subtitle as start, bold part and end, each upper-cased; only the middle
        /// piece, padded with a space on each side, gets the sans-serif-medium typeface. For
        /// SubtitleStart "total", SubtitleBold "fee" and SubtitleEnd "due" the text reads "TOTAL
        /// FEE DUE" with FEE in the medium face.
        /// </summary>
        private SpannableStringBuilder GetSubtitleText()
        {
            var subtitle = new SpannableStringBuilder();
            var typefaceSpan = new TypefaceSpan("sans-serif-medium");
            var geral = new SpannableString(ViewModel.SubtitleStart.ToUpper());
            geral.SetSpan(null, 0, geral.Length(), 0);
            subtitle.Append(geral);

            var monthlyfee = new SpannableString($" {ViewModel.SubtitleBold.ToUpper()} ");
            monthlyfee.SetSpan(typefaceSpan, 0, monthlyfee.Length(), 0);
            subtitle.Append(monthlyfee);

            var value = new SpannableString(ViewModel.SubtitleEnd.ToUpper());
            value.SetSpan(null, 0, value.Length(), 0);
            subtitle.Append(value);

            return subtitle;
        }
    }
}
