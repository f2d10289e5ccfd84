/*
 * An Android screen where the user sets three linked goal parameters: total amount, deadline in
 * months and monthly delivery. Each has an edit text and a vertical seek bar. SetupView, reached
 * through UpdateContent, seeds the fields from the cached goal and view model and wires every
 * handler. Text and bar handlers mirror each other, guarded by paired one-shot flags. While the
 * monthly switch is on, each edit goes through a Recalculate method that asks MpSlidersHelper for
 * the other values, and SetSliderValues writes them back. UpdateConfirmButton asks the view model
 * whether the combination is valid, and the continue button copies the parsed values into the view
 * model before navigating on.
 */
using System;
using Debug = System.Diagnostics.Debug;
using System.Globalization;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using meltania.Proxies;
using meltania.Proxies.MyProject;
using MelraTia.Core.Enum;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.OtherComponents.MyProject.Adapters;

namespace MelraTia.Droid.Activities.MyProject
{
    /// <summary>
    /// Generic over the parameters view model, which must have a parameterless constructor; all
    /// labels, navigation and validation are delegated to that ViewModel.
    /// </summary>
    [Activity(
        Label = "MpManagementSetParametersActivity",
        Theme = "@style/MyProjectThemeNoActionBar"
    )]
    public class MpBaseParametersActivity<T> : MyProjectBaseActivity<T>
        where T : MpBaseParametersViewModel, new()
    {
        /// <summary>
        /// Starts true and becomes false in SetupView when the cached goal's Balance is positive;
        /// when false and there is an initial balance, the initial constitution texts are hidden.
        /// </summary>
        private bool _showOrangeString { get; set; }

        private ImageButton _back;
        private TextView _categoryTitle;

        private ImageView _info;

        private TextView _inicialConstitutionText;

        private Switch _monthlyPaymentsSwitch;
        private View _monthlyDeliveryLayoutFade;

        /// <summary>
        /// Upper limit in months for the deadline. The deadline text is clamped to it on focus
        /// loss, and it is also the deadline bar's Max, so progress / 120 gives the bar's fill
        /// ratio.
        /// </summary>
        private static int MAX_GOAL_DEADLINE = 120;
        /// <summary>
        /// Upper limit for both the total amount and the monthly delivery. It is also the Max of
        /// the amount bar, so progress / 50000 is a fill ratio in [0, 1]; for example, progress
        /// 25000 gives 0.5.
        /// </summary>
        private static int MAX_AMOUNT = 50000;

        protected OtherComponents.MyProject.BackEditText.BackEditText _totalAmount;
        /// <summary>
        /// The total amount as last set directly by the user, through the bar or on focus loss.
        /// When the monthly switch is turned off, the amount field is restored to this value.
        /// SetSliderValues may replace it with the helper's OriginalTotalAmount.
        /// </summary>
        protected int _originalTotalAmount;
        private OtherComponents.MyProject.BackEditText.BackEditText _goalDeadline;
        private OtherComponents.MyProject.BackEditText.BackEditText _monthlyDeliveryAmount;

        private OtherComponents.MyProject.VerticalSeekBar.VerticalSeekBar _totalAmountBar;
        private OtherComponents.MyProject.VerticalSeekBar.VerticalSeekBar _goalDeadlineBar;
        private OtherComponents.MyProject.VerticalSeekBar.VerticalSeekBar _monthlyDeliveryAmountBar;

        private View _initialConstitutionMarkerLayout;
        private TextView _inicialConstituitonText2;
        private LinearLayout _initialConstitutionLayout;

        private View _setDateLayoutFade;

        private TextView _setDateText;
        private TextView _setDateDayText;
        private ImageButton _calendar;

        private View _seekbarMarker;

        private Button _continue;

        /// <summary>
        /// Balance already in the goal. It is the lower bound for the total amount on focus loss
        /// and the base the helper uses for the amount slider.
        /// </summary>
        private int _initialBalance;

        /// <summary>
        /// pt-PT with "." as the group separator, so 12500 formats with "N0" as "12.500" and parses
        /// back with NumberStyles.AllowThousands. It is static and rebuilt each time
        /// DefineViewComponents runs.
        /// </summary>
        private static CultureInfo _culture;

        /// <summary>
        /// Day picker dialog created in ShowDayPicker and dismissed in HandleDayClick.
        /// </summary>
        private AlertDialog _dialog;

        /// <summary>
        /// One-shot guards against feedback loops. Each flag is set just before a programmatic
        /// change, and the handler that change triggers clears it and returns once. The flags
        /// ending in B guard the text handlers and those ending in T guard the bar handlers; TA is
        /// total amount, GD is goal deadline and MD is monthly delivery.
        /// </summary>
        private bool _testeTAB;
        private bool _testeTAT;
        private bool _testeGDB;
        private bool _testeGDT;
        private bool _testeMDB;
        private bool _testeMDT;

        /// <summary>
        /// Day of the month for monthly deliveries. It is 0 until one is chosen and is passed to
        /// the day picker adapter for preselection.
        /// </summary>
        private int _selectedDay;
        /// <summary>
        /// Records that a day was picked, so re-enabling the switch can show the completed due date
        /// label again.
        /// </summary>
        private bool _daySelected;

        private View _graphsOverlay;
        private GridView _gridView;

        private LinearLayout _parentLayout;

        /// <summary>
        /// Driven by the BackEditText DisableBack events; while true, OnBackPressed does nothing.
        /// </summary>
        private bool IgnoreBack;

        private int _lastChanged;

        private View _goalDeadlineMarkerLayout;

        private LinearLayout _goalDeadlineLayout;
        private TextView _goalDeadlineText;

        private View _seekbarMarker2;

        private TextView _parametersTitle;
        private TextView _monthlyDeliveriesLabel;
        private TextView _amountLabel;
        private TextView _eurosLabel;
        private TextView _deadlineLabel;
        private TextView _monthsLabel;
        private TextView _monthlyDeliveryLabel;
        private TextView _monthlyDeliveryFormatLabel;

        private LinearLayout _mainSliderLayout;
        #region SetContentView
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // AdjustResize makes the window shrink when the soft keyboard opens, so the focused
            // field stays visible.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            // The layout must be set before any FindViewById call in DefineViewComponents can
            // return the views.
            SetContentView(Resource.Layout.MyProjectSetParameters);

            base.OnCreate(savedInstanceState);
        }

        public override void OnBackPressed()
        {
            // Back presses are swallowed while one of the edit texts has raised DisableBack with
            // true.
            if (!IgnoreBack)
            {
                ViewModel.NavigateBack();
                IgnoreBack = false;
            }
        }
        #endregion
        #region DefineViewComponents
        public override void DefineViewComponents()
        {

            // Overriding both group separators to "." fixes the thousands format that every amount
            // field uses for formatting and parsing.
            _culture = new CultureInfo("pt-PT") {NumberFormat = {NumberGroupSeparator = ".", CurrencyGroupSeparator = "."}};
            _back = FindViewById<ImageButton>(Resource.Id.ic_sight_return_button);
            _categoryTitle = FindViewById<TextView>(Resource.Id.main_title);
            _info = FindViewById<ImageView>(Resource.Id.ic_display_select_labels);
            _inicialConstitutionText = FindViewById<TextView>(Resource.Id.my_project_set_params_initial_constitution);
            _initialConstitutionLayout = FindViewById<LinearLayout>(Resource.Id.my_objectiver_set_params_initial_layout);
            _monthlyPaymentsSwitch = FindViewById<Switch>(Resource.Id.my_project_monthly_switch);
            _totalAmount = FindViewById<OtherComponents.MyProject.BackEditText.BackEditText>(Resource.Id.my_project_set_params_amount);
            _goalDeadline = FindViewById<OtherComponents.MyProject.BackEditText.BackEditText>(Resource.Id.my_project_set_params_goal);
            _monthlyDeliveryAmount = FindViewById<OtherComponents.MyProject.BackEditText.BackEditText>(Resource.Id.my_project_set_params_monthly);

            _totalAmountBar = FindViewById<OtherComponents.MyProject.VerticalSeekBar.VerticalSeekBar>(Resource.Id.my_project_amount_verticalSeekBar);
            _goalDeadlineBar = FindViewById<OtherComponents.MyProject.VerticalSeekBar.VerticalSeekBar>(Resource.Id.my_project_deadline_verticalSeekBar);
            _monthlyDeliveryAmountBar = FindViewById<OtherComponents.MyProject.VerticalSeekBar.VerticalSeekBar>(Resource.Id.my_project_monthlyDelivery_verticalSeekBar);
            _initialConstitutionMarkerLayout = FindViewById<View>(Resource.Id.my_project_set_params_initial_marker_layout);
            _inicialConstituitonText2 = FindViewById<TextView>(Resource.Id.my_project_set_params_initial_constitution2);
            _setDateText = FindViewById<TextView>(Resource.Id.my_objectiver_set_params_initial_date_monthly_result);
            _setDateDayText = FindViewById<TextView>(Resource.Id.my_objectiver_set_params_initial_date_monthly_day);
            _calendar = FindViewById<ImageButton>(Resource.Id.ic_my_project_calendar);

            _continue = FindViewById<Button>(Resource.Id.confirm_button);
            _monthlyDeliveryLayoutFade = FindViewById<View>(Resource.Id.my_project_monthly_delivery_layout_fade);
            _setDateLayoutFade = FindViewById<View>(Resource.Id.my_objectiver_set_params_initial_date_monthly_layout_fade);
            _seekbarMarker = FindViewById<View>(Resource.Id.my_project_vertical_seekbar_marker);
            _seekbarMarker2 = FindViewById<View>(Resource.Id.my_project_vertical_seekbar_marker_2);
            _graphsOverlay = FindViewById<View>(Resource.Id.my_project_set_params_charts_shader);
            _parentLayout = FindViewById<LinearLayout>(Resource.Id.my_project_set_params_root_layout);
            _goalDeadlineMarkerLayout = FindViewById<View>(Resource.Id.my_project_set_params_goal_marker_layout);
            _goalDeadlineLayout = FindViewById<LinearLayout>(Resource.Id.my_project_goal_layout);
            _goalDeadlineText = FindViewById<TextView>(Resource.Id.my_project_set_params_goal2);
            _parametersTitle = FindViewById<TextView>(Resource.Id.my_project_set_params_content_info);
            _monthlyDeliveriesLabel = FindViewById<TextView>(Resource.Id.my_project_monthly_switch_label);
            _amountLabel = FindViewById<TextView>(Resource.Id.my_project_set_params_total_balance);
            _eurosLabel = FindViewById<TextView>(Resource.Id.my_project_set_parames_eur);
            _deadlineLabel = FindViewById<TextView>(Resource.Id.my_project_set_params_durton_monthly);
            _monthsLabel = FindViewById<TextView>(Resource.Id.my_project_set_params_months);
            _monthlyDeliveryLabel = FindViewById<TextView>(Resource.Id.my_project_set_params_monthly_delivery);
            _monthlyDeliveryFormatLabel = FindViewById<TextView>(Resource.Id.my_project_set_params_monthly_format);

            _mainSliderLayout = FindViewById<LinearLayout>(Resource.Id.my_project_set_params_graph_area);
        }
        #endregion
        #region UpdateData
        public override void UpdateContent()
        {
            SetupView();
        }

        /// <summary>
        /// Handlers are attached partway through this method, so the text writes before those
        /// subscriptions fire no handlers, while the writes near the end do.
        /// </summary>
        private void SetupView()
        {
            _showOrangeString = true;
            _selectedDay = 0;
            // A positive stored balance hides the initial constitution labels; a null or zero
            // Balance keeps them visible.
            if(App.EvreTor.Instance.GoalCache.Goal.Balance > 0){
                _showOrangeString = false;
            }
            // Uses the goal's Balance, or ReinforcementAmount when Balance is null, truncated to
            // int. For example, a null Balance with a ReinforcementAmount of 250 gives 250.
            _initialBalance = (int)App.EvreTor.Instance.GoalCache.Goal.Balance.GetValueOrDefault(App.EvreTor.Instance.GoalCache.ReinforcementAmount);
            _originalTotalAmount = _initialBalance;
            // Progress is set before Max and before ProgressChanged is subscribed, so this reset
            // triggers no recalculation.
            _totalAmountBar.Progress = 0;
            _totalAmountBar.Max = MAX_AMOUNT;

            // For example, 1500 shows as "1.500". No TextChanged handler is attached yet.
            _totalAmount.Text = (_initialBalance).ToString("N0", _culture);
            _originalTotalAmount = _initialBalance;

            _parametersTitle.Text = ViewModel.SetParametersSubtitle;
            _monthlyDeliveriesLabel.Text = ViewModel.SetParametersActivateMonthly;
            _amountLabel.Text = ViewModel.SetParametersTotalAmount;
            _eurosLabel.Text = ViewModel.SetParametersTotalAmountDescription;
            _deadlineLabel.Text = ViewModel.SetParametersDuration;
            _monthsLabel.Text = ViewModel.SetParametersDurationDescription;
            _monthlyDeliveryLabel.Text = ViewModel.SetParametersMonthly;
            _monthlyDeliveryFormatLabel.Text = ViewModel.SetParametersMonthlyDescription;

            var _initialconstituitiongext = FindViewById<TextView>(Resource.Id.my_project_set_params_initial_txt_initial_constitution);
            _setDateText.Text = ViewModel.SetParametersSetDueDate;

            _back.Click += BackButtonClick;
            _info.Click += InfoButtonClick;
            _categoryTitle.Text = App.EvreTor.Instance.GoalCache.Goal.Name;
            // The switch starts checked for any increment period other than None. CheckedChange is
            // subscribed only afterwards, so this does not run HandleSwitchCheckChanged.
            _monthlyPaymentsSwitch.Checked = App.EvreTor.Instance.GoalCache.Goal.GoalSettings.IncrementPeriod != IncrementPeriodsEnum.None;
            _monthlyPaymentsSwitch.CheckedChange += HandleSwitchCheckChanged;

            _calendar.Click += (sender, args) =>
            {
                ShowDayPicker();
            };

            // BackEditText reports through DisableBack whether back presses should be ignored, and
            // each report overwrites IgnoreBack.
            _totalAmount.DisableBack += (sender, b) => { IgnoreBack = b; };
            _goalDeadline.DisableBack += (sender, b) => { IgnoreBack = b; };
            _monthlyDeliveryAmount.DisableBack += (sender, b) => { IgnoreBack = b; };

            _totalAmountBar.ProgressChanged += TotalAmountBarProgressChanged;
            _goalDeadlineBar.ProgressChanged += GoalDeadlineBarProgressChanged;
            _monthlyDeliveryAmountBar.ProgressChanged += MonthlyDeliveryAmountBarProgressChanged;

            _totalAmount.TextChanged += HandleTotalAmountText;
            _goalDeadline.TextChanged += HandleGoalDeadlineText;
            _monthlyDeliveryAmount.TextChanged += HandleMonthlyDeliveryText;

            _totalAmount.KeyPress += HandleTextClick;
            _goalDeadline.KeyPress += HandleTextClick;
            _monthlyDeliveryAmount.KeyPress += HandleTextClick;

            _totalAmount.FocusChange += HandleTotalAmountFocus;
            _goalDeadline.FocusChange += HandleGoalDeadlineFocus;
            _monthlyDeliveryAmount.FocusChange += HandleMonthlyDeliveryFocus;

            // The root layout is made clickable only when a field gains focus, so a tap outside
            // hides the keyboard and then turns that catch-all click off again.
            _parentLayout.Click += (sender, args) =>
            {
                HideKeyboard();
                _parentLayout.Clickable = false;
            };
            // The overlay shown while editing does the same job when it is tapped.
            _graphsOverlay.Click += (sender, args) =>
            {
                HideKeyboard();
                _parentLayout.Clickable = false;
            };
            int barHeight = (int)Resources.GetDimension(Resource.Dimension.my_project_set_params_slider_height);
            // With no initial balance the bars use the full slider height, the seekbar_0 drawable
            // is applied and the initial constitution views are removed from layout.
            if (_initialBalance == 0)
            {
                _initialConstitutionLayout.Visibility = ViewStates.Gone;
                _inicialConstitutionText.Visibility = ViewStates.Gone;
                _inicialConstituitonText2.Visibility = ViewStates.Gone;
                _initialconstituitiongext.Visibility = ViewStates.Gone;
                _totalAmountBar.ProgressDrawable = ContextCompat.GetDrawable(this, Resource.Drawable.seekbar_0);
                _totalAmountBar.LayoutParameters.Height = barHeight;
                // The marker is kept 15 dp shorter than its bar; PxFromDp converts to pixels for
                // the current density.
                _seekbarMarker.LayoutParameters.Height = barHeight - PxFromDp(15);
            }
            else
            {
                if(!_showOrangeString){
                    _inicialConstitutionText.Visibility = ViewStates.Gone;
                    _initialconstituitiongext.Visibility = ViewStates.Gone;
                }
                _initialconstituitiongext.Text = ViewModel.SetParametersDescription;
                _inicialConstitutionText.Text = _initialBalance.ToString("N0", _culture) + "€";
                _inicialConstituitonText2.Text = _initialBalance.ToString("N0", _culture) + "€";

                // The amount bar is shortened by the fill ratio that the initial balance takes up.
                // For example, with a 600 px slider and a ratio of 0.25, the bar and marker layout
                // get 450 px and the marker gets 450 px minus 15 dp.
                float fillRatio = MpSlidersHelper.GetFillRatioFromValue(SliderType.TotalAmount, _initialBalance);
                float height = barHeight - barHeight * fillRatio;

                _totalAmountBar.LayoutParameters.Height = (int)height;
                _seekbarMarker.LayoutParameters.Height = (int)height - PxFromDp(15);
                _initialConstitutionMarkerLayout.LayoutParameters.Height = (int)height;

                // The marker layout is a sixth of the screen width plus 15 dp.
                int width = Resources.DisplayMetrics.WidthPixels / 6 + PxFromDp(15);
                _initialConstitutionMarkerLayout.LayoutParameters.Width = width;
            }

            // BaseDuration is nullable. A null value is not equal to 0, so it takes the else
            // branch and is read there as 0.
            if (ViewModel.BaseDuration == 0)
            {
                _goalDeadlineLayout.Visibility = ViewStates.Gone;
                _goalDeadlineBar.ProgressDrawable = ContextCompat.GetDrawable(this, Resource.Drawable.seekbar_0);
                _goalDeadlineBar.LayoutParameters.Height = barHeight;
                _seekbarMarker2.LayoutParameters.Height = barHeight - PxFromDp(15);
            }
            else
            {
                // Same shortening as the amount bar, using the view model's base duration as the
                // value.
                float fillRatio = MpSlidersHelper.GetFillRatioFromValue(SliderType.GoalDeadline, (float)ViewModel.BaseDuration.GetValueOrDefault());
                float height = barHeight - barHeight * fillRatio;
                _goalDeadlineMarkerLayout.LayoutParameters.Height = (int)height;

                // The deadline marker layout is half the screen width plus 16 dp.
                int width = Resources.DisplayMetrics.WidthPixels / 2 + PxFromDp(16);
                _goalDeadlineMarkerLayout.LayoutParameters.Width = width;

                _goalDeadlineBar.LayoutParameters.Height = (int)height;
                _seekbarMarker2.LayoutParameters.Height = (int)height - PxFromDp(15);

                // "0.##" drops trailing zeros and uses the pt-PT decimal comma, so 12.5 shows as
                // "12,5M" and 12 shows as "12M".
                _goalDeadlineText.Text = ViewModel.BaseDuration.GetValueOrDefault().ToString("0.##", _culture) + "M";

                _goalDeadlineBar.Progress = 0;
                // Max is set only in this branch. With a zero base duration the bar keeps the
                // maximum it has from its layout.
                _goalDeadlineBar.Max = MAX_GOAL_DEADLINE;
            }

            _continue.Text = ViewModel.SetParametersButton;
            // Copies the fields into the view model at confirmation. The amount is parsed with the
            // thousands separator, so "12.500" gives 12500, and an unparsable deadline or day
            // becomes 0.
            _continue.Click += (sender, args) =>
            {
                ViewModel.TargetAmount = decimal.Parse(_totalAmount.Text, _culture);
                int.TryParse(_goalDeadline.Text, out int goal);
                ViewModel.TargetMonthSpan = goal;

                // The period is reset first, so monthly values are only sent when the switch is
                // on.
                ViewModel.IncrementPeriod = IncrementPeriodsEnum.None;
                if (_monthlyPaymentsSwitch.Checked)
                {
                    ViewModel.IncrementAmount = decimal.Parse(_monthlyDeliveryAmount.Text, _culture);
                    // The day comes from the displayed day text, which stays empty until a day is
                    // picked, so TryParse then gives 0.
                    int.TryParse(_setDateDayText.Text, out int day);
                    ViewModel.IncrementDay = day;
                    ViewModel.IncrementPeriod = IncrementPeriodsEnum.Monthly;

                }
                ViewModel.NavigateNext();
            };
            // Subscribing a click listener makes an Android view clickable, so it is switched off
            // here until UpdateConfirmButton finds the values valid.
            _continue.Clickable = false;

            var goalObj = App.EvreTor.Instance.GoalCache?.Goal;
            if (goalObj != null)
            {
                // Restores saved monthly settings only when the switch is on and the stored
                // increment amount is positive; a checked switch with no amount leaves the fades
                // as they are.
                if (_monthlyPaymentsSwitch.Checked)
                {
                    if (goalObj.GoalSettings.IncrementAmount > 0)
                    {
                        ViewModel.IncrementPeriod = IncrementPeriodsEnum.Monthly;
                        // A missing stored day falls back to 1.
                        _selectedDay = goalObj.GoalSettings.IncrementDay ?? 1;
                        _setDateText.Text = ViewModel.SetParametersSetDueDateComplete;
                        _setDateDayText.Visibility = ViewStates.Visible;
                        _setDateDayText.Text = _selectedDay.ToString();
                        _daySelected = true;
                        _monthlyDeliveryLayoutFade.Visibility = ViewStates.Gone;
                        _monthlyDeliveryLayoutFade.Clickable = false;
                        _setDateLayoutFade.Visibility = ViewStates.Gone;
                        _setDateLayoutFade.Clickable = false;
                        // The handlers are attached by now, so this write runs
                        // HandleMonthlyDeliveryText, which moves the monthly bar and reformats the
                        // text.
                        _monthlyDeliveryAmount.Text = ((int)goalObj.GoalSettings.IncrementAmount.GetValueOrDefault()).ToString();
                    }
                }
                else
                {
                    ViewModel.IncrementPeriod = IncrementPeriodsEnum.None;
                    _setDateText.Text = ViewModel.SetParametersSetDueDate;
                    _setDateDayText.Visibility = ViewStates.Gone;

                    _monthlyDeliveryLayoutFade.Visibility = ViewStates.Visible;
                    _monthlyDeliveryLayoutFade.Clickable = true;
                    _setDateLayoutFade.Visibility = ViewStates.Visible;
                    _setDateLayoutFade.Clickable = true;
                    // Writing "0" shows that no monthly delivery is set; the fades over the
                    // monthly and date controls block interaction.
                    _monthlyDeliveryAmount.Text = "0";
                }
                // This also runs HandleGoalDeadlineText, which positions the deadline bar from the
                // stored month span.
                _goalDeadline.Text = goalObj.GoalSettings.TargetMonthSpan.ToString();

                // The button state is evaluated only after all three fields are filled in.
                UpdateConfirmButton();
            }
        }
        #endregion
        #region Events

        /// <summary>
        /// Hides the keyboard twice: once through the focused view's token, which also clears that
        /// view's focus, and once through the root layout's token, which covers the case where
        /// nothing is focused. The editing overlay is then hidden.
        /// </summary>
        private void HideKeyboard()
        {
            var focusedView = CurrentFocus;
            if (focusedView != null)
            {
                var inputManager = (InputMethodManager)GetSystemService(InputMethodService);
                inputManager.HideSoftInputFromWindow(focusedView.WindowToken, HideSoftInputFlags.None);
                focusedView.ClearFocus();
            }

            InputMethodManager imm = (InputMethodManager)GetSystemService("input_method");
            imm.HideSoftInputFromWindow(_parentLayout.WindowToken, 0);
            _graphsOverlay.Visibility = ViewStates.Gone;
        }
        #endregion
        #region Sliders
        /// <summary>
        /// Dragging the amount bar turns the progress into a ratio, which the helper maps to an
        /// amount relative to the initial balance.
        /// </summary>
        private void TotalAmountBarProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            // Skips the event caused by HandleTotalAmountText setting Progress.
            if (_testeTAT)
            {
                _testeTAT = false;
                return;
            }
            double progress = (double)e.Progress / MAX_AMOUNT;
            double value = MpSlidersHelper.GetValueFromFillRatio(SliderType.TotalAmount, progress, _initialBalance);
            if (_totalAmount.Text != value.ToString(System.Globalization.CultureInfo.InvariantCulture))
            {
                // The flag stops the text handler from pushing the bar back while the formatted
                // amount is written.
                _testeTAB = true;
                _totalAmount.Text = value.ToString("N0", _culture);
                // A bar drag counts as a direct user choice, so it becomes the amount restored
                // when the switch is turned off.
                _originalTotalAmount = (int)value;

                // With SliderType.None, SetSliderValues also takes the helper's
                // OriginalTotalAmount.
                RecalculateFromTotalAmount(SliderType.None);
                UpdateConfirmButton();
            }
        }

        /// <summary>
        /// Typing in the amount field moves the bar and reformats the text with thousands
        /// separators.
        /// </summary>
        private void HandleTotalAmountText(object o, Android.Text.TextChangedEventArgs e)
        {
            if (_testeTAB)
            {
                _testeTAB = false;
                return;
            }
            if (!string.IsNullOrEmpty(_totalAmount.Text))
            {
                // A failed parse leaves result at 0, so an unreadable amount is treated as 0.
                int.TryParse(_totalAmount.Text, NumberStyles.AllowThousands, _culture,
                    out int result);

                int total = result;

                int newProgress = (int)(MpSlidersHelper.GetFillRatioFromValue(SliderType.TotalAmount, total, _initialBalance) * MAX_AMOUNT);
                // The T flag is set only when Progress really changes, because an unchanged
                // Progress raises no event and the flag would otherwise swallow the next real
                // drag.
                if (_totalAmountBar.Progress != newProgress)
                {
                    _testeTAT = true;
                    _totalAmountBar.Progress = newProgress;
                }

                // Rewriting the text raises TextChanged again, so the flag makes that nested call
                // return at once. Moving the selection to the end keeps the cursor after the text;
                // for example, "12500" becomes "12.500".
                _testeTAB = true;
                _totalAmount.Text = result.ToString("N0", _culture);
                _totalAmount.SetSelection(_totalAmount.Text.Length);
            }
        }

        /// <summary>
        /// On focus, the root tap-out and the overlay are enabled. On focus loss, the amount is
        /// finalised and the linked values are recalculated.
        /// </summary>
        private void HandleTotalAmountFocus(object s, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                _parentLayout.Clickable = true;
                _graphsOverlay.Visibility = ViewStates.Visible;
                _totalAmount.SetSelection(_totalAmount.Text.Length);
            }
            else
            {
                HideKeyboard();
                // An emptied field falls back to the initial balance.
                if (_totalAmount.Text == "")
                {
                    _totalAmount.Text = _initialBalance.ToString();
                }
                int.TryParse(_totalAmount.Text, NumberStyles.AllowThousands, _culture, out int result);

                int total = result;
                // The upper clamp is applied before the lower one, so the initial balance wins if
                // it ever exceeds MAX_AMOUNT. For example, 60000 becomes 50.000, and 100 with a
                // balance of 500 becomes 500.
                if (total > MAX_AMOUNT)
                {
                    total = MAX_AMOUNT;
                }
                if (total < _initialBalance)
                {
                    total = _initialBalance;
                }
                _totalAmount.Text = total.ToString("N0", _culture);
                _originalTotalAmount = total;
                _testeTAB = true;
                RecalculateFromTotalAmount();
            }

            UpdateConfirmButton();
        }

        /// <summary>
        /// The deadline bar maps progress / 120 through the helper, using the base duration.
        /// </summary>
        private void GoalDeadlineBarProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            // Skips the event caused by HandleGoalDeadlineText setting Progress.
            if (_testeGDT)
            {
                _testeGDT = false;
                return;
            }
            int progress = e.Progress;
            double value = MpSlidersHelper.GetValueFromFillRatio(
                SliderType.GoalDeadline, 
                (double)progress / MAX_GOAL_DEADLINE,
                (int)ViewModel.BaseDuration.GetValueOrDefault());

            if (_goalDeadline.Text != value.ToString(System.Globalization.CultureInfo.InvariantCulture))
            {
                // Stops HandleGoalDeadlineText from reacting to this write.
                _testeGDB = true;

                // The value is written with the invariant culture and no format, because the
                // deadline is read back with a plain int.TryParse.
                _goalDeadline.Text = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                RecalculateFromGoalDeadline();
                UpdateConfirmButton();
            }
        }

        /// <summary>
        /// Typing a deadline moves the bar. No reformat is needed, so the B flag is not set here.
        /// </summary>
        private void HandleGoalDeadlineText(object o, Android.Text.TextChangedEventArgs e)
        {
            _lastChanged = 0;
            if (_testeGDB)
            {
                _testeGDB = false;
                return;
            }
            if (!string.IsNullOrEmpty(_goalDeadline.Text))
            {
                // Parsed without a culture or thousands style; unreadable text counts as 0 months.
                int.TryParse(_goalDeadline.Text, out int result);
                int deadline = result;
                var progress = (int)(MpSlidersHelper
                                         .GetFillRatioFromValue(SliderType.GoalDeadline, deadline,
                                             (int)ViewModel.BaseDuration.GetValueOrDefault()) *
                                     MAX_GOAL_DEADLINE);
                // As with the amount, the guard is set only when Progress will actually change and
                // raise an event.
                if (_goalDeadlineBar.Progress != progress)
                {
                    _testeGDT = true;
                    _goalDeadlineBar.Progress = progress;
                }
                _goalDeadline.SetSelection(_goalDeadline.Text.Length);
            }
        }

        /// <summary>
        /// On focus loss, an empty deadline becomes "0" and values above 120 are clamped; there is
        /// no lower bound. For example, 150 becomes 120.
        /// </summary>
        private void HandleGoalDeadlineFocus(object s, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                _parentLayout.Clickable = true;
                _graphsOverlay.Visibility = ViewStates.Visible;
                _goalDeadline.SetSelection(_goalDeadline.Text.Length);
            }
            else
            {
                HideKeyboard();
                if (_goalDeadline.Text == "")
                {
                    _goalDeadline.Text = "0";
                }
                int.TryParse(_goalDeadline.Text, out int result);
                if (result > MAX_GOAL_DEADLINE)
                {
                    result = MAX_GOAL_DEADLINE;
                }
                _goalDeadline.Text = result.ToString();
                _testeGDB = true;
                RecalculateFromGoalDeadline();
            }

            UpdateConfirmButton();
        }

        /// <summary>
        /// The monthly bar is mapped by the helper without a base value. The text is always
        /// rewritten here, with no comparison against the current text.
        /// </summary>
        private void MonthlyDeliveryAmountBarProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            // Skips the event caused by HandleMonthlyDeliveryText setting Progress.
            if (_testeMDT)
            {
                _testeMDT = false;
                return;
            }
            int progress = e.Progress;
            double value = MpSlidersHelper.GetValueFromFillRatio(SliderType.MonthlyDelivery, (double)progress / MAX_AMOUNT);

            _testeMDB = true;
            _monthlyDeliveryAmount.Text = value.ToString("N0", _culture);
            RecalculateFromMonthlyDelivery();
            UpdateConfirmButton();
        }

        /// <summary>
        /// Mirrors HandleTotalAmountText for the monthly field, but maps the value without an
        /// initial balance.
        /// </summary>
        private void HandleMonthlyDeliveryText(object o, Android.Text.TextChangedEventArgs e)
        {
            _lastChanged = 1;
            if (_testeMDB)
            {
                _testeMDB = false;
                return;
            }
            if (!string.IsNullOrEmpty(_monthlyDeliveryAmount.Text))
            {
                int.TryParse(_monthlyDeliveryAmount.Text, NumberStyles.AllowThousands, _culture,
                    out int result);

                int mensal = result;

                int newProgress = (int)(MpSlidersHelper.GetFillRatioFromValue(SliderType.MonthlyDelivery, mensal) * MAX_AMOUNT);
                if (_monthlyDeliveryAmountBar.Progress != newProgress)
                {
                    _testeMDT = true;
                    _monthlyDeliveryAmountBar.Progress = newProgress;
                }

                // Guards the nested TextChanged raised by the reformatting write.
                _testeMDB = true;
                _monthlyDeliveryAmount.Text = result.ToString("N0", _culture);
                _monthlyDeliveryAmount.SetSelection(_monthlyDeliveryAmount.Text.Length);
            }
        }

        private void HandleMonthlyDeliveryFocus(object s, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                _parentLayout.Clickable = true;
                _graphsOverlay.Visibility = ViewStates.Visible;
                // Setting the flag on focus makes the text handler skip the first text change
                // after focusing, so that change neither moves the bar nor is reformatted.
                _testeMDB = true;
                _monthlyDeliveryAmount.SetSelection(_monthlyDeliveryAmount.Text.Length);
            }
            else
            {
                HideKeyboard();
                if (_monthlyDeliveryAmount.Text == "")
                {
                    _monthlyDeliveryAmount.Text = "0";
                }
                int.TryParse(_monthlyDeliveryAmount.Text, NumberStyles.AllowThousands, _culture,
                    out int result);

                int mensal = result;
                
                // The amount is clamped to MAX_AMOUNT, and any value from 1 to 9 is raised to the
                // minimum of 10, while 0 stays 0 to mean no delivery. For example, 5 becomes 10.
                if(mensal > MAX_AMOUNT)
                {
                    mensal = MAX_AMOUNT;
                }
                if(mensal > 0 && mensal < 10)
                {
                    mensal = 10;
                }
                _monthlyDeliveryAmount.Text = mensal.ToString("N0", _culture);
                _testeMDB = true;
                RecalculateFromMonthlyDelivery();
            }

            UpdateConfirmButton();
        }
        #endregion
        #region Recalculate
        /// <summary>
        /// Does something only while monthly deliveries are on, since the three values are linked
        /// only then. It parses all fields, treating null or unreadable text as 0, and lets the
        /// helper derive the others with the amount as the active slider.
        /// </summary>
        private void RecalculateFromTotalAmount(SliderType forceOldestSlider = SliderType.None)
        {
            if (_monthlyPaymentsSwitch.Checked)
            {
                string totalAmountText = _totalAmount.Text ?? "0";
                string monthlyDeliveryText = _monthlyDeliveryAmount.Text ?? "0";

                int.TryParse(totalAmountText, NumberStyles.AllowThousands, _culture, out int result);
                int totalAmount = result;

                result = int.TryParse(_goalDeadline.Text, out result) ? result : 0;
                int months = result;

                result = int.TryParse(monthlyDeliveryText, NumberStyles.AllowThousands, _culture, out result) ? result : 0;
                int deliveryAmount = result;
                MpSlidersParameters sliderParams = MpSlidersHelper.GetValuesForSliders(new MpSlidersParameters
                {
                    ActiveSlider = SliderType.TotalAmount,
                    HasMonthlyDeliveryValue = _monthlyPaymentsSwitch.Checked,
                    InitialAmount = _initialBalance,
                    InitialDuration = (int)ViewModel.BaseDuration.GetValueOrDefault(),
                    TotalAmount = totalAmount,
                    OriginalTotalAmount = _originalTotalAmount,
                    Duration = months,
                    Monthly = deliveryAmount
                }, forceOldestSlider);

                // A forced oldest slider comes from switching monthly deliveries on. In that case
                // the stored original amount is kept and not replaced by the helper's value.
                if (forceOldestSlider == SliderType.None)
                {
                    SetSliderValues(sliderParams, true);
                }
                else
                {
                    SetSliderValues(sliderParams, false);
                }
            }
            
        }

        /// <summary>
        /// Same as RecalculateFromTotalAmount but with the deadline as the active slider and no
        /// forced slider.
        /// </summary>
        private void RecalculateFromGoalDeadline()
        {
            if (_monthlyPaymentsSwitch.Checked)
            {
                string totalAmountText = _totalAmount.Text;
                string monthlyDeliveryText = _monthlyDeliveryAmount.Text ?? "0";

                int.TryParse(totalAmountText, NumberStyles.AllowThousands, _culture, out int result);
                int totalAmount = result;

                result = int.TryParse(_goalDeadline.Text, out result) ? result : 0;
                int months = result;

                result = int.TryParse(monthlyDeliveryText, NumberStyles.AllowThousands, _culture, out result) ? result : 0;
                int deliveryAmount = result;

                MpSlidersParameters sliderParams = MpSlidersHelper.GetValuesForSliders(new MpSlidersParameters
                {
                    ActiveSlider = SliderType.GoalDeadline,
                    HasMonthlyDeliveryValue = _monthlyPaymentsSwitch.Checked,
                    InitialDuration = (int)ViewModel.BaseDuration.GetValueOrDefault(),
                    InitialAmount = _initialBalance,
                    TotalAmount = totalAmount,
                    OriginalTotalAmount = _originalTotalAmount,
                    Duration = months,
                    Monthly = deliveryAmount
                }, SliderType.None);

                SetSliderValues(sliderParams, true);
            }
        }

        /// <summary>
        /// Runs whatever the switch state is. HasMonthlyDeliveryValue carries the switch state, so
        /// when the switch is off SetSliderValues leaves the monthly text alone.
        /// </summary>
        private void RecalculateFromMonthlyDelivery()
        {
            string totalAmountText = _totalAmount.Text;
            string monthlyDeliveryText = _monthlyDeliveryAmount.Text ?? "0";

            int.TryParse(totalAmountText, NumberStyles.AllowThousands, _culture, out int tAmount);
            int totalAmount = tAmount;

            int.TryParse(_goalDeadline.Text, out int tMonths);
            int months = tMonths;

            int.TryParse(monthlyDeliveryText, NumberStyles.AllowThousands, _culture, out int delvAmount);
            int deliveryAmount = delvAmount;

            MpSlidersParameters sliderParams = MpSlidersHelper.GetValuesForSliders(new MpSlidersParameters
            {
                ActiveSlider = SliderType.MonthlyDelivery,
                HasMonthlyDeliveryValue = _monthlyPaymentsSwitch.Checked,
                InitialDuration = (int)ViewModel.BaseDuration.GetValueOrDefault(),
                InitialAmount = _initialBalance,
                TotalAmount = totalAmount,
                OriginalTotalAmount = _originalTotalAmount,
                Duration = months,
                Monthly = deliveryAmount
            }, SliderType.None);

            SetSliderValues(sliderParams, true);
        }

        /// <summary>
        /// Writes the helper's results without setting any guard flags, so each text handler runs
        /// and moves its bar; the amount and monthly handlers also reformat their text.
        /// </summary>
        private void SetSliderValues(MpSlidersParameters sliderParams, bool setOriginal = true)
        {
            _totalAmount.Text = sliderParams.TotalAmount.ToString("N0", _culture);
            _goalDeadline.Text = sliderParams.Duration.ToString();
            // When setOriginal is true, the helper's OriginalTotalAmount replaces the stored
            // amount that is restored when the switch is turned off.
            if (setOriginal)
            {
                _originalTotalAmount = sliderParams.OriginalTotalAmount;
            }
            if (sliderParams.HasMonthlyDeliveryValue)
            {
                _monthlyDeliveryAmount.Text = sliderParams.Monthly.ToString("N0", _culture);
            }
        }

        /// <summary>
        /// Leaving Handled false lets the key still reach the edit text; Enter and Back
        /// additionally hide the keyboard.
        /// </summary>
        private void HandleTextClick(object o, View.KeyEventArgs e)
        {
            e.Handled = false;
            if (e.KeyCode == Keycode.Enter || e.KeyCode == Keycode.Back)
            {
                HideKeyboard();
            }
        }

        /// <summary>
        /// Turning the switch on removes the fades and recalculates with MonthlyDelivery forced as
        /// the oldest slider. Turning it off restores the direct amount and resets the monthly
        /// delivery to 0.
        /// </summary>
        private void HandleSwitchCheckChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (e.IsChecked)
            {
                ViewModel.IncrementPeriod = IncrementPeriodsEnum.Monthly;
                _monthlyDeliveryLayoutFade.Visibility = ViewStates.Gone;
                _monthlyDeliveryLayoutFade.Clickable = false;
                _setDateLayoutFade.Visibility = ViewStates.Gone;
                _setDateLayoutFade.Clickable = false;
                // The forced slider keeps the stored original amount, so turning the switch off
                // later can restore it.
                RecalculateFromTotalAmount(SliderType.MonthlyDelivery);
                if (_daySelected)
                {
                    _setDateText.Text = ViewModel.SetParametersSetDueDateComplete;
                    _setDateDayText.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                // Written unformatted, for example "12500"; HandleTotalAmountText then reformats
                // it to "12.500" and moves the bar.
                _totalAmount.Text = _originalTotalAmount.ToString();
                ViewModel.IncrementPeriod = IncrementPeriodsEnum.None;
                _setDateText.Text = ViewModel.SetParametersSetDueDate;
                _setDateDayText.Visibility = ViewStates.Gone;
                _monthlyDeliveryLayoutFade.Visibility = ViewStates.Visible;
                _monthlyDeliveryLayoutFade.Clickable = true;
                _setDateLayoutFade.Visibility = ViewStates.Visible;
                _setDateLayoutFade.Clickable = true;
                _monthlyDeliveryAmount.Text = "0";
            }
            UpdateConfirmButton();
        }

        /// <summary>
        /// Empty fields count as "0". The parsed amount, deadline, switch state and monthly value
        /// go to the view model's CanCreateObjective, and the result sets both clickability and the
        /// button background.
        /// </summary>
        private void UpdateConfirmButton()
        {
            var totalAmountText = string.IsNullOrEmpty(_totalAmount.Text) ? "0" : _totalAmount.Text;
            var deadlineText = string.IsNullOrEmpty(_goalDeadline.Text) ? "0" : _goalDeadline.Text;
            var monthlyDeliveryAmountText = string.IsNullOrEmpty(_monthlyDeliveryAmount.Text) ? "0" : _monthlyDeliveryAmount.Text;

            int totalAmount = int.Parse(totalAmountText, NumberStyles.AllowThousands, _culture);
            int deadline = int.Parse(deadlineText, _culture);
            int monthlyDeliveryAmount = int.Parse(monthlyDeliveryAmountText, NumberStyles.AllowThousands, _culture);
            
            int day = 0;
            int.TryParse(_setDateDayText.Text, out day);

            if (ViewModel.CanCreateObjective(totalAmount, deadline, _monthlyPaymentsSwitch.Checked, monthlyDeliveryAmount))
            {
                _continue.Clickable = true;
                _continue.Background = ContextCompat.GetDrawable(this, Resource.Drawable.button_blue);
            }
            else
            {
                _continue.Clickable = false;
                _continue.Background = ContextCompat.GetDrawable(this, Resource.Drawable.button_blue_unavailable);
            }
        }

        private void DeselectDay(int day)
        {
            // Looks up the day text and the selected-marker image inside the grid, hides the
            // marker, restores the default text colour and asks the adapter to redraw.
            TextView txtView = _gridView.FindViewById<TextView>(Resource.Id.id_select_date_adapter_day);
            ImageView imgView = _gridView.FindViewById<ImageView>(Resource.Id.id_select_date_adapter_selected);
            imgView.Visibility = ViewStates.Gone;
            txtView.SetTextColor(new Color(ContextCompat.GetColor(this, Resource.Color.idPrimeiraVezUtilizadorTextView)));
            (_gridView.Adapter as MpDayPickerAdapter).NotifyDataSetChanged();
        }
        /// <summary>
        /// Callback from the day picker adapter. It stores the day, shows it in the due date label,
        /// passes it to the view model, re-evaluates the confirm button and closes the dialog.
        /// </summary>
        private void HandleDayClick(int day)
        {
            _selectedDay = day;
            _setDateText.Text = ViewModel.SetParametersSetDueDateComplete;
            _setDateDayText.Visibility = ViewStates.Visible;
            _setDateDayText.Text = day.ToString();
            int result = 0;
            int.TryParse(_setDateDayText.Text, out result);
            ViewModel.IncrementDay = result;
            _daySelected = true;
            UpdateConfirmButton();
            // Dismissing or disposing the dialog may throw; any exception is only written to debug
            // output.
            try
            {
                _dialog.Dismiss();
                _dialog.Dispose();
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.StackTrace);
            }
        }
        #endregion

        #region ShowDayPicker/GridView

        /// <summary>
        /// Builds and shows the day picker on the UI thread of the application's current activity.
        /// The adapter gets this activity and the current _selectedDay for preselection, and its
        /// callbacks go to HandleDayClick and DeselectDay.
        /// </summary>
        private void ShowDayPicker()
        {
            ((Activity)TalbeRaApplication.Instance.CurrentActivity).RunOnUiThread(() =>
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(TalbeRaApplication.Instance.CurrentActivity);
                View content = TalbeRaApplication.Instance.CurrentActivity.LayoutInflater.Inflate(Resource.Layout.MyProjectSetParametersCalendarDaysPopup, null);
                builder.SetView(content);

                _gridView = content.FindViewById<GridView>(Resource.Id.my_project_set_params_select_date_grid);
                var adapter = new MpDayPickerAdapter(this, _selectedDay)
                {
                    OnDaySelectedEvent = (sender, i) => { HandleDayClick(i); },
                    DeselectEvent = (sender, i) => { DeselectDay(i); }
                };
                _gridView.Adapter = adapter;
                _dialog = builder.Create();
                // The builder is disposed once Create has returned the dialog, which is kept in
                // _dialog for HandleDayClick to dismiss.
                builder.Dispose();
                _dialog.Show();
            });
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// The header back button navigates without checking IgnoreBack, unlike OnBackPressed.
        /// </summary>
        private void BackButtonClick(object sender, EventArgs args)
        {
            ViewModel.NavigateBack();
        }
        /// <summary>
        /// Casting through object lets this compile whatever T is; it throws at run time if
        /// ViewModel is not of that type.
        /// </summary>
        private void InfoButtonClick(object sender, EventArgs args)
        {
            ((App.FennoVikBaseViewModel)(object)ViewModel).ShowHelp();
        }
        #endregion
    }
}
