/*
 * Lets the user type an amount, with a renovation switch and the DP's info rows. Each text change
 * copies AmountView.Amount into ViewModel.ConstitutionAmount, runs CheckForErrorsInAmount and then
 * ValidateButton, which enables and colours the continue button only when CanNavigateNext is true
 * and HasError is false. UpdateContent switches between the error message and the min/max hint,
 * and for Poupanca it also refreshes labels and the four info rows. The close button and the
 * hardware back key both go through ViewModel.NavigateBack, and continue stores the amount once
 * more before NavigateNext.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Android.OS;
using MelraTia.App;
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.ViewModels.DPNet;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.OtherComponents.DPNet.Adapters;
using DorroVan;
using System;
using Android.Text;
using Android.Support.V4.Content;
using Android.Views;
using Console = System.Console;
using Android.Support.V7.Widget;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.Views;

namespace MelraTia.Droid.Activities.DPNet
{
    [Activity(Label = "DPNetSetAmountActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetSetAmountActivity : DPNetBaseActivity<DPNetSetAmountViewModel>
    {
        #region Private Fields

        private AppCompatTextView _title;
        private Button _continueButton;
        private Button _backButton;
        private TextView _topInfo;
        private TextView _amountInfo;
        private TextView _switchLabel;
        private TextView _errorInfo;
        private TextView _dpMinimumAmountTitle;
        private TextView _dpMinimumAmount;
        private TextView _dpTANBTitle;
        private TextView _dpTANB;
        private TextView _dpDeadlineTitle;
        private TextView _dpDeadline;
        private TextView _dpMaximumAmountTitle;
        private TextView _dpMaximumAmount;
        private Switch _switch;
        private ScrollView _scrollView;
        private AmountView _amountView;

        #endregion

        #region Protected Methods

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // AdjustResize makes the window shrink when the keyboard opens, so the amount field
            // and button stay reachable; it is set before the layout is inflated.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(Resource.Layout.activity_dpnet_set_amount);
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Does not call base, so the back key follows the view model's navigation instead of
        /// simply finishing the activity.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        #endregion

        #region IBaseActivity Methods

        public override void DefineViewComponents()
        {
            _amountView = FindViewById<AmountView>(Resource.Id.dp_net_set_amount_amount_view);
            _continueButton = FindViewById<Button>(Resource.Id.dp_net_set_amount_continue_btn);
            _backButton = FindViewById<Button>(Resource.Id.dp_net_close);
            _title = FindViewById<AppCompatTextView>(Resource.Id.dp_net__title);
            _switchLabel = FindViewById<TextView>(Resource.Id.dp_net_switch_label);
            _topInfo = FindViewById<TextView>(Resource.Id.dp_net_set_amount_info);
            _amountInfo = FindViewById<TextView>(Resource.Id.dp_net_amount_info);
            _errorInfo = FindViewById<TextView>(Resource.Id.dp_net_error_info);
            _switch = FindViewById<Switch>(Resource.Id.dp_net_set_amount_switch);
            _scrollView = FindViewById<ScrollView>(Resource.Id.dp_net_set_amount_scroll);
            _dpMaximumAmountTitle = FindViewById<TextView>(Resource.Id.dp_net_max_amount_title);
            _dpMaximumAmount = FindViewById<TextView>(Resource.Id.dp_net_max_amount);
            _dpMinimumAmountTitle = FindViewById<TextView>(Resource.Id.dp_net_min_amount_title);
            _dpMinimumAmount = FindViewById<TextView>(Resource.Id.dp_net_min_amount);
            _dpTANBTitle = FindViewById<TextView>(Resource.Id.dp_net_tanb_title);
            _dpTANB = FindViewById<TextView>(Resource.Id.dp_net_tanb);
            _dpDeadlineTitle = FindViewById<TextView>(Resource.Id.dp_net_deadline_title);
            _dpDeadline = FindViewById<TextView>(Resource.Id.dp_net_deadline);

            SetupView();
        }

        public override void UpdateContent()
        {
            // For Poupanca, InfoList must hold at least four tuples in the order maximum, minimum,
            // TANB, deadline.
            if (ViewModel.SelectedDP.Type == DPNetEnum.Poupanca)
            {
                _dpMaximumAmount.Text = ViewModel.InfoList[0].Item2;
                _dpMinimumAmount.Text = ViewModel.InfoList[1].Item2;
                _dpTANB.Text = ViewModel.InfoList[2].Item2;
                _dpDeadline.Text = ViewModel.InfoList[3].Item2;

                _dpMaximumAmountTitle.Text = ViewModel.InfoList[0].Item1;
                _dpMinimumAmountTitle.Text = ViewModel.InfoList[1].Item1;
                _dpTANBTitle.Text = ViewModel.InfoList[2].Item1;
                _dpDeadlineTitle.Text = ViewModel.InfoList[3].Item1;

                _title.Text = ViewModel.Title;
                _amountView.CurrencyLabel.Text = ViewModel.Currency;
                _topInfo.Text = ViewModel.DPNetTopInfoText;
                _switchLabel.Text = ViewModel.DPNetRenovationText;
            }

            // An error is shown only when HasError is set and ErrorText is non-empty; otherwise
            // the hint returns and ErrorText is cleared. Invisible rather than Gone keeps both
            // views' space reserved, so swapping them does not shift the layout.
            if (ViewModel.HasError && !ViewModel.ErrorText.Equals(string.Empty))
            {
                _amountInfo.Visibility = ViewStates.Invisible;
                _errorInfo.Text = ViewModel.ErrorText;
                _errorInfo.Visibility = ViewStates.Visible;
            }
            else
            {
                _amountInfo.Visibility = ViewStates.Visible;
                ViewModel.ErrorText = string.Empty;
                _errorInfo.Visibility = ViewStates.Invisible;
            }
        }

        #endregion

        #region Private Methods

        private void SetupView()
        {
            // The hint reads Part1, bold maximum, Part2, bold minimum, using ToAmountFormat on
            // both limits.
            var spanMinAmount = new SpannableString(ViewModel.MinAmount.ToAmountFormat());
            var spanMaxAmount = new SpannableString(ViewModel.MaxAmount.ToAmountFormat());

            _amountView.AmountValue.AfterTextChanged += AmountValueAfterTextChanged;

            _backButton.Click += (sender, args) => ViewModel.NavigateBack();

            _continueButton.Text = ViewModel.DPNetButtonText;
            // Removing before adding keeps exactly one continue handler attached even if SetupView
            // runs more than once.
            _continueButton.Click -= ContinueButton_Click;
            _continueButton.Click += ContinueButton_Click;
            // The button starts grey and not clickable, and stays that way until the first text
            // change calls ValidateButton.
            _continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.rounded_button_grey);
            _continueButton.Clickable = false;

            _switch.CheckedChange += (sender, args) =>
            {
                // ChangeRenovation is called only when the switch differs from the view model, so
                // setting the switch to the model's value raises no extra call.
                if (args.IsChecked != ViewModel.IsRenovation)
                {
                    ViewModel.ChangeRenovation(args.IsChecked);
                }

                // The scroll view is shown only for a checked switch on a Poupanca product; in
                // every other case it stays invisible but keeps its space.
                if (args.IsChecked && ViewModel.SelectedDP.Type == DPNetEnum.Poupanca)
                {
                    _scrollView.Visibility = ViewStates.Visible;
                }
                else
                {
                    _scrollView.Visibility = ViewStates.Invisible;
                }
            };

            _title.Text = ViewModel.Title;
            _amountView.CurrencyLabel.Text = ViewModel.Currency;
            _topInfo.Text = ViewModel.DPNetTopInfoText;
            _switchLabel.Text = ViewModel.DPNetRenovationText;

            _amountInfo.Text = ViewModel.DPNetAmountInfoTextPart1;
            _amountInfo.Append(SpannableStringHelper.SetLabelAsBold($" {spanMaxAmount} "));
            _amountInfo.Append(ViewModel.DPNetAmountInfoTextPart2);
            _amountInfo.Append(SpannableStringHelper.SetLabelAsBold($" {spanMinAmount}"));
        }

        private void ContinueButton_Click(object sender, EventArgs e)
        {
            // Re-reads the amount at tap time, so the view model holds the value currently shown
            // on screen.
            ViewModel.ConstitutionAmount = _amountView.Amount;

            ViewModel.NavigateNext();
        }

        /// <summary>
        /// The order matters: the amount is stored before validation so the check sees the new
        /// value, and the button is refreshed last so it reads the updated HasError.
        /// </summary>
        private void AmountValueAfterTextChanged(object sender, AfterTextChangedEventArgs args)
        {
            ViewModel.ConstitutionAmount = _amountView.Amount;

            ViewModel.CheckForErrorsInAmount();

            ValidateButton();
        }

        /// <summary>
        /// Clickability and background come from the same condition, so a yellow button is always
        /// clickable and a grey one never is.
        /// </summary>
        public virtual void ValidateButton()
        {
            _continueButton.Clickable = ViewModel.CanNavigateNext && !ViewModel.HasError;

            int drawableId = ViewModel.CanNavigateNext && !ViewModel.HasError ? Resource.Drawable.rounded_yellow_button : Resource.Drawable.rounded_button_grey;

            _continueButton.Background = ContextCompat.GetDrawable(this, drawableId);
        }

        #endregion
    }
}
