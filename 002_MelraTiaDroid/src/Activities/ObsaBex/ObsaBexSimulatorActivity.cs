/*
 * Runs a three-way savings simulator in which a total amount, a duration in months and a monthly
 * delivery each appear as an editable number paired with a vertical seek bar. Moving a bar writes
 * its value as text and calls RecalculateSliders, which parses all three fields, asks
 * CapSlidersHelper for matching values with the moved control marked active, and writes the
 * results back as text. Typing moves the matching bar, and leaving a field clamps its value to the
 * configured range before recalculating. Pairs of boolean guard flags stop a bar update and a text
 * update from setting each other off in a loop. Accept parses the three fields into the view model
 * and navigates on.
 */
using System;
using System.Globalization;
using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MelraTia.Core.Enum;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.ObsaBex;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.OtherComponents.MyProject.BackEditText;
using MelraTia.Droid.OtherComponents.MyProject.VerticalSeekBar;
using DorroVan;
using static MelraTia.Core.Utils.CapSlidersHelper;

namespace MelraTia.Droid.Activities.ObsaBex
{
    [Activity(Label = "ObsaBexSimulatorActivity", Theme = "@style/ObsaBexThemeNoActionBar")]
    public class ObsaBexSimulatorActivity : CAProntoBaseActivity<CapSimParametersViewModel>
    {
        private ImageButton _homeButton;
        private ImageView _infoButton;

        private TextView _header;
        private TextView _subHeader;
        private TextView _subHeaderInfo;

        private TextView _totalAmountHeader;
        private TextView _totalAmountSubheader;
        private BackEditText _totalAmount;
        private VerticalSeekBar _totalAmountBar;

        private TextView _durationHeader;
        private TextView _durationSubheader;
        private BackEditText _duration;
        private VerticalSeekBar _durationBar;

        private TextView _monthlyDeliveryAmountHeader;
        private TextView _monthlyDeliveryAmountSubheader;
        private VerticalSeekBar _monthlyDeliveryAmountBar;
        private BackEditText _monthlyDeliveryAmount;

        private Button _acceptButton;
        /// <summary>
        /// Overlay shown while a field has focus; tapping it closes the keyboard.
        /// </summary>
        private View _graphsOverlay;

        private RelativeLayout _parentLayout;

        /// <summary>
        /// Parsing culture shared by every instance. NumberFormat replaces it at the start of
        /// DefineViewComponents, before any parsing happens.
        /// </summary>
        private static CultureInfo _culture;

        /// <summary>
        /// Each value has two guards. The Bar flag is set just before a bar handler writes the
        /// text, so the text handler skips once and clears it. The Text flag is set before a text
        /// handler moves the bar, so the bar handler skips once and clears it.
        /// </summary>
        private bool _tAmountBar = false;
        private bool _tAmountText = false;

        private bool _durationBooleanBar = false;
        private bool _durationText = false;

        private bool _monthlyDeliveryBar = false;
        private bool _monthlyDeliveryText = false;

        /// <summary>
        /// Forwards to the helper's constants on every access; all min, max and default values used
        /// here come from it.
        /// </summary>
        private static CapConstants CapConstants => CapSlidersHelper.CapConstants;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate, so any view lookup made during base setup
            // finds these views.
            SetContentView(Resource.Layout.CourseCompensationSimulationSetParameters);
            base.OnCreate(savedInstanceState);
        }

        public override void OnBackPressed()
        {
            // Back goes through the view model instead of the base behaviour.
            ViewModel.NavigateBack();
        }


        public override void DefineViewComponents()
        {
            // The culture is built first because the setup call that fills the monthly field, and
            // every handler wired below, parses with it.
            NumberFormat();

            _homeButton = FindViewById<ImageButton>(Resource.Id.closeBtn);
            _infoButton = FindViewById<ImageView>(Resource.Id.infoBtn);

            _acceptButton = FindViewById<Button>(Resource.Id.nextBtn);

            _header = FindViewById<TextView>(Resource.Id.header);
            _subHeader = FindViewById<TextView>(Resource.Id.subHeader);
            _subHeaderInfo = FindViewById<TextView>(Resource.Id.subHeaderInfo);

            _totalAmountHeader = FindViewById<TextView>(Resource.Id.totalAmountHeader);
            _totalAmountSubheader = FindViewById<TextView>(Resource.Id.totalAmountSubHeader);
            _totalAmountBar = FindViewById<VerticalSeekBar>(Resource.Id.totalAmountBar);
            _totalAmount = FindViewById<BackEditText>(Resource.Id.totalAmount);
            
            _durationHeader = FindViewById<TextView>(Resource.Id.durationHeader);
            _durationSubheader = FindViewById<TextView>(Resource.Id.durationSubHeader);
            _durationBar = FindViewById<VerticalSeekBar>(Resource.Id.deadlineBar);
            _duration = FindViewById<BackEditText>(Resource.Id.duration);

            _monthlyDeliveryAmountHeader = FindViewById<TextView>(Resource.Id.monthlyDeliveryAmountHeader);
            _monthlyDeliveryAmountSubheader = FindViewById<TextView>(Resource.Id.monthlyDeliveryAmountSubHeader);
            _monthlyDeliveryAmountBar = FindViewById<VerticalSeekBar>(Resource.Id.monthlyDeliveryAmountBar);
            _monthlyDeliveryAmount = FindViewById<BackEditText>(Resource.Id.monthlyDeliveryAmount);

            _graphsOverlay = FindViewById<View>(Resource.Id.graphsOverlay);
            _parentLayout = FindViewById<RelativeLayout>(Resource.Id.parentLayout);

            //=================== HEADER ===================
            _homeButton.Click += (sender, args) =>
            {
                ViewModel.NavigateBack();
            };

            _infoButton.Click += (sender, args) =>
            {
                ViewModel.ShowHelp();
            };

            _header.Text = ViewModel.SetParametersTitle;
            _subHeader.Text = ViewModel.SetParametersSubtitle;
            _subHeaderInfo.Text = ViewModel.SetParametersSubtitleInfo;

            //=================== TOTAL AMOUNT ===================

            _totalAmountHeader.Text = ViewModel.SetParametersTotalAmount;
            _totalAmountSubheader.Text = ViewModel.SetParametersTotalAmountDescription;

            // The default text is written before TextChanged is attached, so it runs no handler.
            _totalAmount.Text = VMFormatter.ToAmountWithoutCurrencyChar(CapConstants.DefaultTotalAmount);

            _totalAmount.TextChanged += HandleTotalAmountTextChanged;
            _totalAmount.KeyPress += HandleTextClick;
            _totalAmount.FocusChange += HandleTotalAmountFocus;

            // The bar's scale equals the largest total amount, so progress is the fill ratio times
            // that maximum. For example, a ratio of 0.25 with a maximum of 40000 gives a progress
            // of 10000.
            _totalAmountBar.Max = ConvertFloatToInt(CapConstants.MaxTotalAmount);
            // The progress handler is attached only after this line, so placing the bar at the
            // default amount triggers no recalculation.
            _totalAmountBar.Progress = (int) (GetFillRatioFromValue(SliderType.TotalAmount, CapConstants.DefaultTotalAmount) * CapConstants.MaxTotalAmount);

            _totalAmountBar.ProgressChanged += TotalAmountBarProgressChanged;

            //=================== DEADLINE ===================

            _durationHeader.Text = ViewModel.SetParametersDuration;
            _durationSubheader.Text = ViewModel.SetParametersDurationDescription;

            // Written before the duration handlers are attached, so it starts no recalculation.
            _duration.Text = CapConstants.DefaultDuration.ToString();

            _duration.TextChanged += HandleDeadlineTextChanged;
            _duration.KeyPress += HandleTextClick;
            _duration.FocusChange += HandleDeadlineFocus;

            // This bar works in percent: ToPercentageAsInt gives value × 100 / max, so 24 months
            // with a maximum of 120 gives 20. The handler is attached on the next step, so this
            // raises no event.
            _durationBar.Progress = ToPercentageAsInt(ConvertFloatToInt(CapConstants.DefaultDuration), ConvertFloatToInt(CapConstants.MinDuration), ConvertFloatToInt(CapConstants.MaxDuration));

            _durationBar.ProgressChanged += DeadlineBarProgressChanged;

            //=================== MONTHLY DELIVERY ===================

            CalculateMonthlyDelivery(SliderType.Duration);

            _monthlyDeliveryAmountHeader.Text = ViewModel.SetParametersMonthly;
            _monthlyDeliveryAmountSubheader.Text = ViewModel.SetParametersMonthlyDescription;

            _monthlyDeliveryAmount.TextChanged += HandleMonthlyDeliveryTextChanged;
            _monthlyDeliveryAmount.KeyPress += HandleTextClick;
            _monthlyDeliveryAmount.FocusChange += HandleMonthlyDeliveryFocus;

            _monthlyDeliveryAmountBar.Max = ConvertFloatToInt(CapConstants.MaxMonthly);

            _monthlyDeliveryAmountBar.ProgressChanged += MonthlyDeliveryBarProgressChanged;

            //=================== OTHER ===================

            _acceptButton.Click += Accept;
            _acceptButton.Text = ViewModel.SetParametersButtonLabel;

            // Layout to close keyboards
            _parentLayout.Click += (sender, args) =>
            {
                EnableBackgroundClick();
            };

            _graphsOverlay.Click += (sender, args) =>
            {
                EnableBackgroundClick();
            };
        }

        /// <summary>
        /// Sends the three values shown in the text fields, not the bar positions, to the view
        /// model; any text that fails to parse is sent as 0.
        /// </summary>
        private void Accept(object sender, EventArgs e)
        {
            if (!float.TryParse(_totalAmount.Text, NumberStyles.Number, _culture, out float parsedTotalAmount))
                parsedTotalAmount = 0;

            if (!float.TryParse(_duration.Text, NumberStyles.Number, _culture, out float parsedDuration))
                parsedDuration = 0;

            if (!float.TryParse(_monthlyDeliveryAmount.Text, NumberStyles.Number, _culture, out float parsedIncrementAmount))
                parsedIncrementAmount = 0;

            ViewModel.TargetAmount = parsedTotalAmount;
            ViewModel.TargetMonthSpan = parsedDuration;
            ViewModel.IncrementAmount = parsedIncrementAmount;

            ViewModel.NavigateNext();
        }

        public override void UpdateContent()
        {
        }

        /// <summary>
        /// Turns a bar move into total-amount text. If the move came from the text handler, the
        /// guard is consumed and nothing else happens. Otherwise progress divided by the bar
        /// maximum gives a fill ratio, which the helper maps to an amount that is then formatted.
        /// Only a real change of text sets the guard, writes the text and recalculates the other
        /// fields.
        /// </summary>
        private void TotalAmountBarProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            if (_tAmountText)
            {
                _tAmountText = false;
                return;
            }

            var ratio = ((double) e.Progress / CapConstants.MaxTotalAmount);
            var value = VMFormatter.ToAmountWithoutCurrencyChar((float) GetValueFromFillRatio(SliderType.TotalAmount, ratio));

            if (_totalAmount.Text != value)
            {
                _tAmountBar = true;

                _totalAmount.Text = value;

                RecalculateSliders(SliderType.TotalAmount);
            }
        }

        /// <summary>
        /// Same pattern for duration, but the bar is read as a percentage. A progress of 50 gives a
        /// ratio of 0.5, and the helper's value is written with its default ToString.
        /// </summary>
        private void DeadlineBarProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            if (_durationText)
            {
                _durationText = false;
                return;
            }

            var ratio = e.Progress / 100.0;
            var value = GetValueFromFillRatio(SliderType.Duration, ratio);

            var text = value.ToString();

            if (_duration.Text != text)
            {
                _durationBooleanBar = true;

                _duration.Text = text;

                RecalculateSliders(SliderType.Duration);
            }
        }

        /// <summary>
        /// Same pattern for the monthly delivery, with progress scaled by the monthly maximum.
        /// </summary>
        private void MonthlyDeliveryBarProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            if (_monthlyDeliveryText)
            {
                _monthlyDeliveryText = false;
                return;
            }

            var ratio = ((double) e.Progress / CapConstants.MaxMonthly);
            var value = VMFormatter.ToAmountWithoutCurrencyChar((float) GetValueFromFillRatio(SliderType.Monthly, ratio));

            if (_monthlyDeliveryAmount.Text != value)
            {
                _monthlyDeliveryBar = true;

                _monthlyDeliveryAmount.Text = value;

                RecalculateSliders(SliderType.Monthly);
            }
        }

        /// <summary>
        /// Moves the total-amount bar to match typed text. An empty field is left as is so the user
        /// can clear it and retype, and unparsable text counts as 0. The Text guard is set only
        /// when the progress is about to change.
        /// </summary>
        private void HandleTotalAmountTextChanged(object o, TextChangedEventArgs e)
        {
            if (_tAmountBar)
            {
                _tAmountBar = false;
                return;
            }

            if (string.IsNullOrEmpty(_totalAmount.Text))
                return;

            if (!float.TryParse(_totalAmount.Text, NumberStyles.Number, _culture, out float amount))
                amount = 0;

            int totalAmountValue = (int) (GetFillRatioFromValue(SliderType.TotalAmount, amount) * CapConstants.MaxTotalAmount);

            if (_totalAmountBar.Progress != totalAmountValue)
            {
                _tAmountText = true;
                _totalAmountBar.Progress = totalAmountValue;
            }

            // Leaves the Bar guard set, so the next text change of this field skips this handler
            // once.
            _tAmountBar = true;

            // Keeps the cursor at the end after each edit.
            _totalAmount.SetSelection(_totalAmount.Text.Length);
        }

        /// <summary>
        /// Duration text is parsed as a whole number, and the bar position is its percentage from
        /// ToPercentageAsInt.
        /// </summary>
        private void HandleDeadlineTextChanged(object o, TextChangedEventArgs e)
        {
            if (_durationBooleanBar)
            {
                _durationBooleanBar = false;
                return;
            }

            if (string.IsNullOrEmpty(_duration.Text))
                return;

            if (!int.TryParse(_duration.Text, NumberStyles.Integer, _culture, out int duration))
                duration = 0;

            int deadlineValue = ToPercentageAsInt(duration, ConvertFloatToInt(CapConstants.MinDuration), ConvertFloatToInt(CapConstants.MaxDuration));

            if (_durationBar.Progress != deadlineValue)
            {
                _durationText = true;
                _durationBar.Progress = deadlineValue;
            }

            _durationBooleanBar = true;

            _duration.SetSelection(_duration.Text.Length);
        }

        /// <summary>
        /// Same pattern as the total-amount text handler, scaled by the monthly maximum, without
        /// moving the cursor.
        /// </summary>
        private void HandleMonthlyDeliveryTextChanged(object o, TextChangedEventArgs e)
        {
            if (_monthlyDeliveryBar)
            {
                _monthlyDeliveryBar = false;
                return;
            }

            if (string.IsNullOrEmpty(_monthlyDeliveryAmount.Text))
                return;

            if (!float.TryParse(_monthlyDeliveryAmount.Text, NumberStyles.Number, _culture, out float amount))
                amount = 0;

            int monthlyDeliveryAmountValue = (int) (GetFillRatioFromValue(SliderType.Monthly, amount) * CapConstants.MaxMonthly);

            if (_monthlyDeliveryAmountBar.Progress != monthlyDeliveryAmountValue)
            {
                _monthlyDeliveryText = true;
                _monthlyDeliveryAmountBar.Progress = monthlyDeliveryAmountValue;
            }
        }

        /// <summary>
        /// On gaining focus, makes the background clickable and shows the overlay so a tap outside
        /// closes the keyboard. On losing focus, which HideKeyboard causes by clearing focus, the
        /// text is parsed in currency style, truncated to a whole number and clamped to the
        /// total-amount range. The clamped value is written back and the other fields are
        /// recalculated.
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

                if (!float.TryParse(_totalAmount.Text, NumberStyles.Currency, _culture, out float parsedValue))
                    parsedValue = 0;
                int value = ConvertFloatToInt(parsedValue);

                if (value > CapConstants.MaxTotalAmount)
                    value = ConvertFloatToInt(CapConstants.MaxTotalAmount);

                if (value < CapConstants.MinTotalAmount)
                    value = ConvertFloatToInt(CapConstants.MinTotalAmount);

                // The guard is cleared so the text handler runs for the rewritten value and moves
                // the bar to it.
                _tAmountBar = false;
                _totalAmount.Text = VMFormatter.ToAmountWithoutCurrencyChar((decimal) value);

                RecalculateSliders(SliderType.TotalAmount);
            }
        }


        /// <summary>
        /// Same focus handling for duration in whole months, parsed with the current culture
        /// instead of the shared one.
        /// </summary>
        private void HandleDeadlineFocus(object s, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                _parentLayout.Clickable = true;
                _graphsOverlay.Visibility = ViewStates.Visible;

                _duration.SetSelection(_duration.Text.Length);
            }
            else
            {
                HideKeyboard();

                if (!int.TryParse(_duration.Text, out int months))
                    months = 0;

                if (months > CapConstants.MaxDuration)
                    months = ConvertFloatToInt(CapConstants.MaxDuration);

                if (months < CapConstants.MinDuration)
                    months = ConvertFloatToInt(CapConstants.MinDuration);

                // Here the guard is set, so the text handler skips this rewrite.
                _durationBooleanBar = true;
                _duration.Text = months.ToString();

                RecalculateSliders(SliderType.Duration);
            }
        }


        /// <summary>
        /// Same focus handling for the monthly amount, parsed with the current culture and clamped
        /// as a float without truncation.
        /// </summary>
        private void HandleMonthlyDeliveryFocus(object s, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                _parentLayout.Clickable = true;
                _graphsOverlay.Visibility = ViewStates.Visible;

                _monthlyDeliveryAmount.SetSelection(_monthlyDeliveryAmount.Text.Length);
            }
            else
            {
                HideKeyboard();

                if (!float.TryParse(_monthlyDeliveryAmount.Text, out float value))
                    value = 0;

                if (value > CapConstants.MaxMonthly)
                    value = CapConstants.MaxMonthly;

                if (value < CapConstants.MinMonthly)
                    value = CapConstants.MinMonthly;

                // Sets the Text guard, so the next monthly bar event is skipped once.
                _monthlyDeliveryText = true;
                _monthlyDeliveryAmount.Text = VMFormatter.ToAmountWithoutCurrencyChar(value);

                RecalculateSliders(SliderType.Monthly);
            }
        }

        /// <summary>
        /// Leaves the key unhandled so the field still receives it. Enter or Back also hides the
        /// keyboard, which clears focus and so runs the field's focus-loss clamping.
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
        /// Parses all three fields, reading unparsable text as 0, and passes them with the moved
        /// control to GetValuesForSliders. SetSliderValues then writes the results back as text,
        /// and the bars follow through the text handlers unless a guard is set.
        /// </summary>
        public void RecalculateSliders(SliderType movedSlider)
        {
            if (!float.TryParse(_totalAmount.Text, NumberStyles.Number, _culture, out float totalAmountValue))
                totalAmountValue = 0;

            if (!float.TryParse(_duration.Text, NumberStyles.Integer, _culture, out float deadlineValue))
                deadlineValue = 0;

            if (!float.TryParse(_monthlyDeliveryAmount.Text, NumberStyles.Number, _culture, out float monthlyDeliveryAmountValue))
                monthlyDeliveryAmountValue = 0;

            var sliderParams = CapSlidersHelper.GetValuesForSliders(new CapSlidersParameters
            {
                ActiveSlider = movedSlider,
                TotalAmount = totalAmountValue,
                Duration = deadlineValue,
                Monthly = monthlyDeliveryAmountValue
            });

            SetSliderValues(sliderParams);
        }

        /// <summary>
        /// Called once during setup with duration as the active control, before the monthly
        /// handlers are attached. Filling the monthly bar and text from the two default values
        /// therefore starts no feedback. Only the helper's monthly result is applied.
        /// </summary>
        private void CalculateMonthlyDelivery(SliderType movedSlider)
        {
            if (!float.TryParse(_totalAmount.Text, NumberStyles.Number, _culture, out float totalAmountValue))
                totalAmountValue = 0f;

            if (!float.TryParse(_duration.Text, NumberStyles.Integer, _culture, out float deadlineValue))
                deadlineValue = 0f;

            if (!float.TryParse(_monthlyDeliveryAmount.Text, NumberStyles.Number, _culture, out float monthlyDeliveryAmountValue))
                monthlyDeliveryAmountValue = 0f;

            var sliderParams = CapSlidersHelper.GetValuesForSliders(new CapSlidersParameters
            {
                ActiveSlider = movedSlider,
                TotalAmount = totalAmountValue,
                Duration = deadlineValue,
                Monthly = monthlyDeliveryAmountValue
            });

            _monthlyDeliveryAmountBar.Progress = (int) (GetFillRatioFromValue(SliderType.Monthly, sliderParams.Monthly) * CapConstants.MaxMonthly);
            _monthlyDeliveryAmount.Text = VMFormatter.ToAmountWithoutCurrencyChar(sliderParams.Monthly);
        }

        /// <summary>
        /// Writes only the moved field and one dependent field. Moving the total updates total and
        /// monthly; moving the monthly updates monthly and duration; moving the duration updates
        /// duration and monthly. Any other slider type writes nothing.
        /// </summary>
        private void SetSliderValues(CapSlidersParameters sliderParams)
        {
            switch (sliderParams.ActiveSlider)
            {
                case SliderType.TotalAmount:
                    _totalAmount.Text = VMFormatter.ToAmountWithoutCurrencyChar(sliderParams.TotalAmount);
                    _monthlyDeliveryAmount.Text = VMFormatter.ToAmountWithoutCurrencyChar(sliderParams.Monthly);
                    break;
                case SliderType.Monthly:
                    _monthlyDeliveryAmount.Text = VMFormatter.ToAmountWithoutCurrencyChar(sliderParams.Monthly);
                    _duration.Text = sliderParams.Duration.ToString();
                    break;
                case SliderType.Duration:
                    _duration.Text = sliderParams.Duration.ToString();
                    _monthlyDeliveryAmount.Text = VMFormatter.ToAmountWithoutCurrencyChar(sliderParams.Monthly);
                    break;
            }
        }

        /// <summary>
        /// Hides the keyboard for the focused view and clears its focus, which raises that field's
        /// focus-loss handler. It then hides the keyboard again against the parent layout's window,
        /// covering the case where no view had focus, and removes the overlay.
        /// </summary>
        private void HideKeyboard()
        {
            var view = CurrentFocus;
            if (view != null)
            {
                var inputManager = (InputMethodManager) GetSystemService(InputMethodService);

                inputManager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
                view.ClearFocus();
            }

            var inputManagerParent = (InputMethodManager) GetSystemService(InputMethodService);
            inputManagerParent.HideSoftInputFromWindow(_parentLayout.WindowToken, HideSoftInputFlags.None);

            _graphsOverlay.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Percentage of the maximum, truncated: value × 100 / maxValue, so 18 with a maximum of
        /// 120 gives 15.
        /// </summary>
        private int ToPercentageAsInt(int value, int minValue, int maxValue)
        {
            return (int) (((double) (value * 100) / (double) maxValue));
        }

        /// <summary>
        /// Maps a percentage into minValue..maxValue with integer division: max 120, min 12 and 50
        /// percent give 108 × 50 / 100 + 12 = 66.
        /// </summary>
        private int GetValueFromPercentageAsInt(int maxValue, int minValue, int percentageAsInt)
        {
            return (((maxValue - minValue) * percentageAsInt) / 100 + minValue);
        }

        /// <summary>
        /// The cast truncates toward zero, so 12.9 becomes 12.
        /// </summary>
        private int ConvertFloatToInt(float value)
        {
            return (int) value;
        }

        /// <summary>
        /// Runs on taps on the background or the overlay; the background stops taking clicks until
        /// a field gains focus again.
        /// </summary>
        private void EnableBackgroundClick()
        {
            HideKeyboard();
            _parentLayout.Clickable = false;
        }

        /// <summary>
        /// pt-PT uses a comma as decimal separator. Setting both group separators to a dot makes
        /// text such as 1.250,50 parse as 1250.5 in both number and currency styles.
        /// </summary>
        private void NumberFormat()
        {
            _culture = new CultureInfo("pt-PT");
            _culture.NumberFormat.NumberGroupSeparator = ".";
            _culture.NumberFormat.CurrencyGroupSeparator = ".";
        }
    }
}
