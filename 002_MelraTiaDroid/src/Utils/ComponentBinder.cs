/*
 * Extension and static Bind overloads connect Android views to view-model components. Each
 * overload copies the component's current state into the view at once, then subscribes to the
 * component's update event so later changes are copied again, in most overloads through the view's
 * Activity on the UI thread. View events such as text edits, clicks and switch toggles are written
 * back into the component or passed to its callbacks. The closures keep the view and component
 * referenced for as long as the component's events hold them. Binding the same pair twice adds a
 * second set of handlers, except for list cells, which replace the earlier click handler.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Droid.Activities;
using MelraTia.Droid.Extensions;
using MelraTia.Droid.Helpers;
using MelraTia.ViewModels;
using DorroVan;
using Activity = Android.App.Activity;
using Debug = System.Diagnostics.Debug;

namespace MelraTia.Droid.Utils
{
    public static partial class ComponentBinder
    {
        /// <summary>
        /// The Activity is captured before the null check and only once; when the Context is not an
        /// Activity, the first state is still applied but later update events are dropped. A null
        /// text or background colour leaves whatever colour the view already had.
        /// </summary>
        public static void Bind(this TextView textView, VMUIComponentLabel component)
        {
            var activity = textView.Context as Activity;
            if (component == null) return;
            Action setText = () =>
            {
                textView.Text = component.Text;
                if (component.TextColor != null)
                {
                    textView.SetTextColor(AndroidColor.GetColorFromComponentColor(component.TextColor));
                }

                if (component.BackgroundColor != null)
                {
                    textView.SetBackgroundColor(AndroidColor.GetColorFromComponentColor(component.BackgroundColor));
                }
            };
            setText.Invoke();
            component.UpdateComponentEvent += () =>
            {
                if (activity == null) return;
                activity.RunOnUiThread(setText);
            };
        }

        /// <summary>
        /// With an OutputFormatter, InputValue holds the raw characters the user typed and the view
        /// shows component.Text; without one, InputValue mirrors the view text directly.
        /// </summary>
        public static void Bind(EditText editText, VMUIComponentTextField component)
        {
            var activity = editText.Context as Activity;
            Action setText = () =>
            {
                // A null Text leaves the view unchanged, and the cursor is moved to the end so new
                // input is appended.
                if (component.Text != null)
                {
                    editText.Text = component.Text;
                    MoveCursorToEnd(editText);
                }
            };
            setText.Invoke();
            component.UpdateTextEvent += () =>
            {
                if (activity == null) return;
                activity.RunOnUiThread(setText);
            };
            editText.Enabled = component.Enable;
            // In formatted mode the view filter is effectively unlimited, because the shown text
            // can be longer than the raw input; MaxCharacters is checked against InputValue inside
            // TextChanged instead. Hover, long click and click all push the cursor to the end,
            // because only edits at the end are accepted.
            if (component.OutputFormatter != null)
            {
                editText.Hover += (o, e) => { MoveCursorToEnd(editText); };
                editText.LongClick += (o, e) => { MoveCursorToEnd(editText); };
                editText.Click += (o, e) => { MoveCursorToEnd(editText); };
                editText.SetFilters(new IInputFilter[] {new InputFilterLengthFilter(999999)});
            }
            else
            {
                // A MaxCharacters of 0 means no limit.
                editText.SetFilters(component.MaxCharacters != 0 ? new IInputFilter[] {new InputFilterLengthFilter(component.MaxCharacters)} : new IInputFilter[] { new InputFilterLengthFilter(999999) });
            }

            editText.TextChanged += (o, e) =>
            {
                var textChanged = false;
                if (e.AfterCount != e.BeforeCount && component.OutputFormatter == null)
                {
                    component.InputValue = editText.Text;
                    textChanged = true;
                }

                if (component.OutputFormatter != null)
                {
                    // Writing component.Text back into the view re-enters this handler; on that
                    // pass the view equals component.Text, so this branch is skipped and the edit
                    // is not applied twice.
                    if (!editText.Text.Equals(component.Text) && !string.IsNullOrEmpty(editText.Text))
                    {
                        // The && operators bind before ||, so an edit is rejected when the raw
                        // input is already at MaxCharacters or when the change did not start at
                        // the last character. For example, with MaxCharacters 4 and InputValue
                        // "1234", typing a fifth digit restores component.Text and returns before
                        // TextChanged is raised.
                        if (component.MaxCharacters != 0 && component.InputValue != null &&
                            component.InputValue.Length >= component.MaxCharacters ||
                            e.Start != e.Text.ToString().Length - 1)
                        {
                            if (e.AfterCount >= e.BeforeCount)
                            {
                                editText.Text = component.Text;
                                return;
                            }
                        }
                        // A deletion removes only the last raw character, however many characters
                        // the view lost; "123" becomes "12", and an empty InputValue stays empty.
                        if (e.AfterCount < e.BeforeCount)
                        {
                            component.InputValue = string.IsNullOrEmpty(component.InputValue)
                                ? string.Empty
                                : component.InputValue.Remove(component.InputValue.Length - 1);
                        }
                        else
                        {
                            // e.Text is the whole new view text, so its last character is the one
                            // just typed at the end; a view showing "12-3" that becomes "12-34"
                            // appends "4".
                            var textInsert = e.Text.ToString();
                            component.InputValue += textInsert.Length <= 1 ? textInsert : textInsert.Substring(textInsert.Length - 1);
                        }
                        component.InputValue = component.InputValue;
                        editText.Text = component.Text;
                        textChanged = true;
                    }
                    else if (component.Text != null)
                    {
                        // This branch runs only when the view equals component.Text or is empty.
                        // An emptied view gets the formatted text back unless that text was a
                        // single character.
                        if (string.IsNullOrEmpty(editText.Text) && !editText.Text.Equals(component.Text) && editText.Text.Length != component.Text.Length - 1)
                        {
                            editText.Text = component.Text;
                        }
                        else if (editText.Text.Length == component.Text.Length - 1)
                        {
                            component.InputValue = string.Empty;
                            component.Text = string.Empty;
                        }

                        textChanged = true;
                    }

                    MoveCursorToEnd(editText);
                    // The limit callback fires when the raw length lands exactly on MaxCharacters
                    // through an edit that changed the length.
                    if (component.InputValue != null && component.MaxCharacters == component.InputValue.Length && e.AfterCount != e.BeforeCount && component.MaxCharactersReached != null)
                    {
                        component.MaxCharactersReached();
                    }
                }
                else
                {
                    // Every unformatted change copies the view text into InputValue; the limit
                    // callback fires when the view length equals MaxCharacters after a change in
                    // length.
                    component.InputValue = editText.Text;
                    if (component.MaxCharactersReached != null && component.MaxCharacters == editText.Length() && e.AfterCount != e.BeforeCount)
                    {
                        component.MaxCharactersReached();
                    }

                    textChanged = true;
                }

                if (textChanged)
                {
                    component.TextChanged();
                }
            };
            // Focus requests make the field focusable in touch mode and force the soft keyboard
            // open, all on the UI thread.
            component.FocusRequested += () =>
            {
                if (activity == null) return;
                activity.RunOnUiThread(() =>
                {
                    editText.FocusableInTouchMode = true;
                    editText.Focusable = true;
                    editText.RequestFocus();
                    var imm =
                        activity.GetSystemService(Context.InputMethodService) as Android.Views.InputMethods
                            .InputMethodManager;
                    imm.ShowSoftInput(editText, Android.Views.InputMethods.ShowFlags.Forced);
                });
            };

            if (component.PlaceHolder != null)
            {
                editText.Hint = component.PlaceHolder;
            }

            // Default and Text keep the input type set in the layout. Any other unlisted value
            // throws, after all handlers above have already been attached.
            switch (component.KeyboardType)
            {
                case KeyboardInputType.Alpha:
                    editText.InputType = InputTypes.ClassText | InputTypes.TextFlagNoSuggestions;
                    break;
                case KeyboardInputType.PhoneOrEmail:
                case KeyboardInputType.Email:
                case KeyboardInputType.TextEmailAddress:
                    editText.InputType = InputTypes.ClassText | InputTypes.TextVariationEmailAddress;
                    break;
                case KeyboardInputType.Alphanumeric:
                case KeyboardInputType.TextUri:
                    editText.InputType = InputTypes.ClassText | InputTypes.TextVariationUri;
                    break;
                case KeyboardInputType.Numeric:
                case KeyboardInputType.Number:
                case KeyboardInputType.IntegerNumber:
                case KeyboardInputType.StringNumbers:
                    editText.InputType = InputTypes.ClassNumber;
                    break;
                case KeyboardInputType.Decimal:
                case KeyboardInputType.Amount:
                    editText.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
                    break;
                case KeyboardInputType.Phone:
                    editText.InputType = InputTypes.ClassPhone;
                    break;
                case KeyboardInputType.Default:
                case KeyboardInputType.Text:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Placing both selection ends at the text length puts a collapsed cursor after the last
        /// character.
        /// </summary>
        private static void MoveCursorToEnd(EditText editText)
        {
            var position = editText.Text.Length;
            editText.SetSelection(position, position);
        }

        public static void Bind(this Button button, VMUIComponentButton component, EventHandler onClickEvent = null)
        {
            var activity = button.Context as Activity;
            // Every refresh, including the first call below, is posted through RunOnUiThread on
            // the button's Activity.
            Action updateComponentAction = () =>
            {
                activity.RunOnUiThread(() =>
                {
                    if (component.Text != null)
                    {
                        button.Text = component.Text;
                    }

                    if (component.TextColor != null)
                    {
                        button.SetTextColor(AndroidColor.GetColorFromComponentColor(component.TextColor));
                    }

                    if (component.BackgroundColor != null)
                    {
                        // A background colour first looks for a colour resource named
                        // button_<colour name>_selector, so the button gets a state list. If
                        // GetIdentifier returns 0, it falls back to a flat colour.
                        var backgroundResourceId = activity.Resources.GetIdentifier(
                            $"button_{component.BackgroundColor.Name}_selector",
                            "color",
                            activity.PackageName);

                        if (backgroundResourceId != 0)
                        {
                            button.SetBackgroundResource(backgroundResourceId);
                        }
                        else
                        {
                            button.SetBackgroundColor(AndroidColor.GetColorFromComponentColor(component.BackgroundColor));
                        }
                    }

                    // ImageName is applied after the background colour and replaces it. An
                    // ImageName of "ok" first tries the colour resource "button_ok_selector", then
                    // the drawable "ok"; if neither exists the identifier is 0, and the background
                    // is removed.
                    if (!string.IsNullOrWhiteSpace(component.ImageName))
                    {
                        int resourceId = activity.Resources.GetIdentifier(
                            $"button_{component.ImageName}_selector",
                            "color",
                            activity.PackageName);

                        if (resourceId != 0)
                        {
                            button.SetBackgroundResource(resourceId);
                        }
                        else
                        {
                            resourceId = activity.Resources.GetIdentifier(
                                component.ImageName,
                                "drawable",
                                activity.PackageName);

                            button.SetBackgroundResource(resourceId);
                        }
                    }

                    button.Selected = component.IsSelected;
                    button.Enabled = !component.IsDisabled;
                    button.Visibility = component.IsVisible ? ViewStates.Visible : ViewStates.Gone;
                });
            };
            updateComponentAction.Invoke();
            component.UpdateComponentEvent += updateComponentAction;
            // The button stays disabled while the click runs, so repeated taps can't start OnClick
            // again before it finishes. SelectedImageName is shown during the call and ImageName
            // is restored afterwards. onClickEvent runs before OnClick, and OnClick exceptions are
            // reported and swallowed, so the button is re-enabled either way.
            button.Click += async (sender, e) =>
            {
                button.Enabled = false;

                if (!string.IsNullOrWhiteSpace(component.SelectedImageName))
                {
                    var res = activity.Resources;
                    var resourceId = res.GetIdentifier(component.SelectedImageName,
                        "drawable",
                        activity.PackageName);

                    activity.RunOnUiThread(() => { button.SetBackgroundResource(resourceId); });
                }

                onClickEvent?.Invoke(sender, e);

                if (component.OnClick != null)
                {
                    try
                    {
                        await component.OnClick();
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex.StackTrace);
                        EvreTor.Instance.AnalyticsService.ReportError(ex,AnalyticsEvents.BindButtonError+" | Activity: "+activity.Class.SimpleName);
                    }
                }

                if (!string.IsNullOrWhiteSpace(component.ImageName))
                {
                    var res = activity.Resources;
                    int resourceId = res.GetIdentifier(component.ImageName,
                        "drawable",
                        activity.PackageName);
                    activity.RunOnUiThread(() => { button.SetBackgroundResource(resourceId); });
                }

                button.Enabled = true;
            };
        }

        /// <summary>
        /// The switch's Context is used as an Activity for every refresh. The colours are set after
        /// the first refresh and again on each toggle, so they follow the checked state.
        /// </summary>
        public static void Bind(Switch switchControl, VMUIComponentSwitch component)
        {
            Action updateComponentAction = () =>
            {
                var activity = switchControl.Context as Activity;
                activity.RunOnUiThread(() =>
                {
                    switchControl.ShowText = false;
                    switchControl.Checked = component.IsOn;
                    switchControl.Enabled = !component.IsDisable;
                });
            };
            updateComponentAction.Invoke();
            ChangeSwitchColor(switchControl);
            component.UpdateComponentEvent += updateComponentAction;
            // The new state is written to the view model, and OnChange, when set, runs off the UI
            // thread after a 500 ms pause. Exceptions are reported and not rethrown.
            switchControl.CheckedChange += async delegate
            {
                ChangeSwitchColor(switchControl);
                component.IsOn = switchControl.Checked;
                if (component.OnChange != null)
                {
                    await Task.Run(() =>
                    {
                        try
                        {
                            Java.Lang.Thread.Sleep(500);

                            component.OnChange();
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.StackTrace);
                            EvreTor.Instance.AnalyticsService.ReportError(ex, AnalyticsEvents.BindSwitchError);
                        }
                    });
                }
            };
        }

        /// <summary>
        /// Below JellyBean the drawables keep their default colours. When checked, thumb and track
        /// are both multiplied by orange. When unchecked, the thumb gets dark gray and the track
        /// mid gray.
        /// </summary>
        private static void ChangeSwitchColor(Switch switchControl)
        {
            if ((int) Build.VERSION.SdkInt < (int) BuildVersionCodes.JellyBean)
            {
                return;
            }

            Color checkedColor;
            Color uncheckedColor;

            if (switchControl.Checked)
            {
                checkedColor = AndroidColor.GetColorFromComponentColor(VMColor.CAOrange);
                uncheckedColor = checkedColor;
            }
            else
            {
                checkedColor = AndroidColor.GetColorFromComponentColor(VMColor.CADarkGray);
                uncheckedColor = AndroidColor.GetColorFromComponentColor(VMColor.CAMidGray);
            }

            try
            {
                switchControl.ThumbDrawable.SetColorFilter(checkedColor, PorterDuff.Mode.Multiply);
                switchControl.TrackDrawable.SetColorFilter(uncheckedColor, PorterDuff.Mode.Multiply);
            }
            catch (Java.Lang.NullPointerException e)
            {
                Debug.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Cells are held as weak keys, so a discarded view and its stored handler can be collected
        /// without being removed from the table.
        /// </summary>
        private static readonly ConditionalWeakTable<View, EventHandler> CellClickHandlers = new ConditionalWeakTable<View, EventHandler>();

        /// <summary>
        /// position is fixed when the cell is bound, so a recycled cell must be bound again for its
        /// new position; binding again replaces the click handler of the earlier bind.
        /// </summary>
        internal static void Bind(View cell, int position, VMListEntry listEntry)
        {
            if (CellClickHandlers.TryGetValue(cell, out var earlierClick)) cell.Click -= earlierClick;
            // When Selected is null, a click does nothing.
            EventHandler click = (sender, e) => listEntry.Selected?.Invoke(position);
            CellClickHandlers.AddOrUpdate(cell, click);
            cell.Click += click;
        }

        internal static void Bind(ImageView imageView, VMListEntryAction listEntryAction, Context activity)
        {
            Bind(imageView, listEntryAction.DetailImage.ImageName, activity);
        }

        internal static void Bind(ImageView imageView, string imageName, Context activity)
        {
            // An unknown image name gives resource identifier 0.
            int resourceId = activity.Resources.GetIdentifier(imageName, "drawable", activity.PackageName);
            imageView.SetImageResource(resourceId);
        }

        internal static void Bind(TextView textview_label, VMListEntryAction listEntryAction)
        {
            Bind(textview_label, listEntryAction.TitleLabel);
        }

        public static void Bind(View cell, CAListEntryGenericSelector entryList)
        {
            var titleLabel = cell.FindViewById(Resource.Id.textview_label) as TextView;
            var textViewSelectedOption = cell.FindViewById(Resource.Id.textview_selected_option) as TextView;
            var component = entryList;
            titleLabel.Text = component.TitleLabel.Text;
            textViewSelectedOption.Text = component.SelectedItemLabel.Text;

            // On devices not wider than 600, both font sizes are halved. TextSize returns pixels,
            // so the halved size is set in pixels too.
            if (!TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600)
            {
                const int delta = 2;
                titleLabel.SetTextSize(Android.Util.ComplexUnitType.Px, titleLabel.TextSize / delta);
                textViewSelectedOption.SetTextSize(Android.Util.ComplexUnitType.Px, textViewSelectedOption.TextSize / delta);
            }

            // Update events refresh only the selected option text; the title set above is not
            // updated.
            component.UpdateComponentEvent += () =>
            {
                (cell.Context as Activity).RunOnUiThread(() =>
                {
                    textViewSelectedOption.Text = component.SelectedItemLabel.Text;
                });
            };
        }

        internal static void Bind(TextView textview_label, CAListEntryDatePicker listEntryDatePicker)
        {
            textview_label.Text = listEntryDatePicker.DateLabel.Text;

            // The label is set directly rather than through RunOnUiThread, so this event must be
            // raised on the UI thread.
            listEntryDatePicker.UpdateComponentEvent += () =>
            {
                textview_label.Text = listEntryDatePicker.DateLabel.Text;
            };
        }

        /// <summary>
        /// The first state and every later update both go through SetSpinner, with updates posted
        /// to the UI thread.
        /// </summary>
        public static void Bind(Spinner spinner, VMUIComponentDropdown dropdownComponent)
        {
            SetSpinner(spinner, dropdownComponent);
            dropdownComponent.UpdateComponentEvent += () =>
            {
                (spinner.Context as Activity).RunOnUiThread(() => { SetSpinner(spinner, dropdownComponent); });
            };
        }

        /// <summary>
        /// percentageRaw is on a 0–100 scale and becomes a layout weight between 0.01 and 1; the
        /// decimal constructor with scale 2 builds 0.01. A width of 0 lets the parent share space
        /// by weight. For example, 250 is clamped to 1 and returns 100, and -5 becomes 0.01 and
        /// returns 1.00.
        /// </summary>
        internal static decimal Bind(LinearLayout linearlayout, decimal percentageRaw)
        {
            var percentage = percentageRaw / 100;
            if (percentage <= decimal.Zero)
            {
                percentage = new decimal(1, 0, 0, false, 2);
            }
            else if (percentage > decimal.One)
            {
                percentage = decimal.One;
            }

            LinearLayout.LayoutParams layoutParameters =
                new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.MatchParent, float.Parse(percentage.ToString()));

            linearlayout.LayoutParameters = layoutParameters;

            return percentage * 100;
        }

        internal static void Bind(this WebView webView, VMUIComponentWebView viewModelComponentWebView)
        {
            webView.Settings.SetSupportZoom(true);
            webView.Settings.BuiltInZoomControls = true;
            // The client gets the DidFinishLoading callback, and it is set before LoadUrl so that
            // it handles the first load.
            webView.SetWebViewClient(new DisclaimerWebViewClient(viewModelComponentWebView.DidFinishLoading,
                webView.Context));
            webView.LoadUrl(viewModelComponentWebView.URL);
        }
    }
}
