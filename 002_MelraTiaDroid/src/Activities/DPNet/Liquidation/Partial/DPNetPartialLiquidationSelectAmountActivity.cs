/*
 * Lets the user type a partial liquidation amount and enables Continue only once the view model
 * accepts it. Each text change in the AmountView first resets the button to unclickable with the
 * eighty-percent background. ValidateButton then copies the amount into PartialLiquidationAmount
 * and, if CanNavigateNext is true, makes the button clickable with the sixty-percent background.
 * Continue copies the amount once more and calls NavigateNext, while the back button and the back
 * key both call NavigateBack. The info text ends with the minimal amount in bold.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.ViewModels.DPNet.Liquidation.Parcial;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.Views;
using Java.Lang;
using DorroVan;

namespace MelraTia.Droid.Activities.DPNet.Liquidation.Partial
{
    [Activity(Label = "DPNetPartialLiquidationSelectAmountActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetPartialLiquidationSelectAmountActivity : MelraTia.Droid.Activities.Base.DPNetBaseActivity<DPNetPartialLiquidationSelectAmountViewModel>
    {
        /// <summary>
        /// A custom amount input: its AmountValue raises the text events, and its Amount gives the
        /// value handed to the view model.
        /// </summary>
        private AmountView _amountView;
        private AppCompatTextView _title;
        private Button _continueButton, _backButton;
        private TextView _topInfo, _balanceLabel, _balance, _amountInfo;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // AdjustResize shrinks the window when the soft keyboard opens, so the amount field
            // and buttons stay reachable; it is set before the layout is inflated.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(Resource.Layout.activity_partial_liquidation_selectAmount);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _amountView = FindViewById<AmountView>(Resource.Id.DpNetPartialLiquidationNextAmountView);
            // The continue button uses the confirmation screen's confirm-button id, looked up in
            // this activity's own layout.
            _continueButton = FindViewById<Button>(Resource.Id.DpNetLiquidationConfirmationConfirmButton);
            _backButton = FindViewById<Button>(Resource.Id.DpNetPartialLiquidationNextBackButton);
            _title = FindViewById<AppCompatTextView>(Resource.Id.DpNetPartialLiquidationNextTitle);
            _topInfo = FindViewById<TextView>(Resource.Id.DpNetPartialLiquidationNextTopInfo);
            _amountInfo = FindViewById<TextView>(Resource.Id.DpNetPartialLiquidationNextAmountInfo);
            _balanceLabel = FindViewById<TextView>(Resource.Id.DpNetPartialLiquidationNextBalanceLabel);
            _balance = FindViewById<TextView>(Resource.Id.DpNetPartialLiquidationNextBalance);

            SetupView();
        }

        public override void UpdateContent() { }

        void SetupView()
        {
            _backButton.Click += (sender, args) => ViewModel.NavigateBack();
            _continueButton.Text = ViewModel.DPNetButtonText;
            _amountView.AmountValue.AfterTextChanged += AmountValueAfterTextChanged;
            // Removing the handler before adding it keeps ContinueButton_Click attached only once,
            // even if SetupView runs again.
            _continueButton.Click -= ContinueButton_Click;
            _continueButton.Click += ContinueButton_Click;
            // Continue starts unclickable until a typed amount passes ValidateButton.
            _continueButton.Clickable = false;
            _title.Text = ViewModel.Title;
            _amountView.CurrencyLabel.Text = ViewModel.Currency;
            _topInfo.Text = ViewModel.DPNetTopInfoText;
            _balanceLabel.Text = ViewModel.DPNetBalanceLabel;
            _balance.Text = ViewModel.Balance;
            _amountInfo.Text = ViewModel.DPNetAmountInfoTextPart1;
            // Appends the formatted minimal amount in bold after the first part, with a leading
            // space so the two don't run together.
            _amountInfo.Append(SpannableStringHelper.SetLabelAsBold(" " + VMFormatter.ToAmountFormat(ViewModel.MinimalAmountLiquidation)));
        }

        void ContinueButton_Click(object sender, System.EventArgs e)
        {
            // The amount is copied again on tap, so the view model gets the value shown now.
            ViewModel.PartialLiquidationAmount = _amountView.Amount;
            ViewModel.NavigateNext();
        }

        /// <summary>
        /// The back key goes through the view model instead of the default Finish.
        /// </summary>
        public override void OnBackPressed() => ViewModel.NavigateBack();

        /// <summary>
        /// This only ever enables the button; turning it off is left to
        /// AmountValueAfterTextChanged, which does so before calling here. Being virtual, it can be
        /// overridden with a different rule.
        /// </summary>
        public virtual void ValidateButton()
        {
            ViewModel.PartialLiquidationAmount = _amountView.Amount;
            if (ViewModel.CanNavigateNext)
            {
                _continueButton.Clickable = true;
                _continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.sixty_percent_rounded_background);
            }
        }

        void AmountValueAfterTextChanged(object sender, AfterTextChangedEventArgs args)
        {
            // The button is reset first, so editing a valid amount into one that CanNavigateNext
            // rejects turns it back off. For example, typing a digit that makes the amount invalid
            // returns it to the eighty-percent background.
            _continueButton.Clickable = false;
            _continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.eigthty_percent_rounded_background);
            ValidateButton();
        }
    }
}
