/*
 * Account-creation step that collects the user's birth country, birth council, civil status and
 * two yes/no facts: other nationality and tax obligations. Country and civil status are picked on
 * other screens through CmdACKnowUserViewModel. The council is either picked from a list, when the
 * birth country is PT, or typed into a length-limited EditText. UpdateContent re-reads the view
 * model, enables continue only when the required fields are filled, swaps between council picker
 * and council text box, and sets header and footer elevations from scroll state. The switch values
 * reach the view model only when continue is pressed.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using Newtonsoft.Json;
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.Base;

using MelraTia.Droid.Activities.Cmd;
using Android.Runtime;
using MelraTia.Droid.Fragments.Cmd.Base;
using Android.Support.Constraints;

namespace MelraTia.Droid.Fragments.Cmd.AccountCreation
{
    public class CmdACKnowUserFragment : BaseCmdFragment<CmdACKnowUserViewModel>
    {
        /// <summary>
        /// Host activity; its Header view is lifted or flattened as the form scrolls.
        /// </summary>
        CmdAccountCreationActivity _act;

        ScrollView _scrollView;
        TextView _continueBtnTv, _nationalityTv, _requiredMessageTv, _taxObligation, _selectUserCouncil, _userCountry, _selectUserCountry, _userCivilState, _selectUserCivilState;
        EditText _councilEditText;

        Switch _TaxObligationSwitch, _hasAnotherNationalitySwitch;
        /// <summary>
        /// _elevationLayout is the bottom area given a shadow when the form content is taller than
        /// the scroll view.
        /// </summary>
        ConstraintLayout _constraintLayoutfrag, _elevationLayout;
        /// <summary>
        /// CanScrollVertically(-1) is true when the scroll view is not at its top.
        /// </summary>
        const int SCROLL_DIRECTION_UP = -1;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _act = Activity as CmdAccountCreationActivity;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _rootView = inflater.Inflate(Resource.Layout.fragment_cmd_knowuser, container, false) as ViewGroup;
            base.OnCreateView(inflater, container, savedInstanceState);

            return _rootView;
        }


        public override void OnResume()
        {
            base.OnResume();
            ViewModel.UpdateUserInfo();
            // The country text differs from the label when the country was changed on another
            // screen; the typed council is then cleared unless it still holds the default text.
            // Clearing raises TextChanged, which pushes the empty text to the view model if the
            // box is visible.
            if (ViewModel.CmdKnowUserNationalityInfoButtonText != _selectUserCountry.Text && _councilEditText.Text != ViewModel.DefaultCouncilStateText)
            {
                _councilEditText.Text = string.Empty;
                ViewModel.ResetTypedCouncil();
            }
            UpdateContent();
        }

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();

            _scrollView = _rootView.FindViewById<ScrollView>(Resource.Id.KnowUserScrollView);
            _constraintLayoutfrag = _rootView.FindViewById<ConstraintLayout>(Resource.Id.ConstraintLayoutfrag);
            _elevationLayout = _rootView.FindViewById<ConstraintLayout>(Resource.Id.KnowUserElevationLayout);
            // Alias of the inherited continue button, so both names refer to the same view.
            _continueBtnTv = _continueButton;
            _userCountry = _rootView.FindViewById<TextView>(Resource.Id.cmdUserBornFromLocation);
            _selectUserCountry = _rootView.FindViewById<TextView>(Resource.Id.cmdAccountCreationSelectnaturalness);
            _selectUserCouncil = _rootView.FindViewById<TextView>(Resource.Id.cmdAccountCreationSelectCouncils);
            _councilEditText = _rootView.FindViewById<EditText>(Resource.Id.cmdACNaturalenessEditText);
            _userCivilState = _rootView.FindViewById<TextView>(Resource.Id.cmdUserIsCivilState);
            _selectUserCivilState = _rootView.FindViewById<TextView>(Resource.Id.cmdUserSelectCivilState);
            _nationalityTv = _rootView.FindViewById<TextView>(Resource.Id.cmdUserNationalityMessage);
            _hasAnotherNationalitySwitch = _rootView.FindViewById<Switch>(Resource.Id.cmd_switch_user_nationality);
            _taxObligation = _rootView.FindViewById<TextView>(Resource.Id.cmdUserTaxObligationMessage);
            _TaxObligationSwitch = _rootView.FindViewById<Switch>(Resource.Id.cmd_switch_user_TaxObligation);
            _requiredMessageTv = _rootView.FindViewById<TextView>(Resource.Id.cmdRequiredMessage);

            _userCountry.Text = ViewModel.CmdKnowUserNationalityInfoText;
            _userCivilState.Text = ViewModel.CmdKnowUserCivilStatusText;
            _nationalityTv.Text = ViewModel.CmdKnowUserNationalitySwitchText;
            _taxObligation.Text = ViewModel.CmdKnowUserHasObligationsSwitchText;
            _requiredMessageTv.Text = ViewModel.CmdKnowUserDisclamerText;
            _continueBtnTv.Text = ViewModel.CmdKnowUserContinueButtonText;
            // The filter stops typing at CouncilCharacterLimit characters, so the view model never
            // receives a longer council.
            _councilEditText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(ViewModel.CouncilCharacterLimit) });
        }

        public override void BindClicks()
        {
            _scrollView.ScrollChange += (object sender, View.ScrollChangeEventArgs args) =>
            {
                ScrollViewScrollChange(sender, args);
            };

            _continueBtnTv.Click += (object sender, EventArgs args) =>
            {
                // Switch states are copied into the view model before navigation, so the next step
                // sees the current values.
                CheckSwitchValues();
                ViewModel.NavigateNextAsync();
                // The header is flattened because the next step starts unscrolled.
                _act.Header.Elevation = 0;
            };

            _selectUserCountry.Click += (object sender, EventArgs args) =>
            {
                ViewModel.GoToSelectCountry();
            };

            _selectUserCouncil.Click += (object sender, EventArgs args) =>
            {
                // Tapping the picker label and tapping the council text box both go through
                // GoToSelectNaturality, which only navigates for PT.
                GoToSelectNaturality();
            };

            _selectUserCivilState.Click += (object sender, EventArgs args) =>
            {
                ViewModel.GoToSelectCivilStatus();
            };

            _constraintLayoutfrag.Click += (object sender, EventArgs args) =>
            {
                // Tapping the background hides the keyboard opened for the council text box.
                _act.HideKeyboardForEditText(_act, _councilEditText);
            };

            _councilEditText.Click += delegate
            {
                GoToSelectNaturality();
            };
            _councilEditText.TextChanged += CouncilEditTextTextChanged;
        }
        void CouncilEditTextTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // Only a visible text box, used for countries other than PT, feeds typed text into the
            // view model.
            if (_councilEditText.Visibility == ViewStates.Visible)
            {
                ViewModel.UpdateCouncilState(_councilEditText.Text);
                UpdateContent();
            }
        }
        public void ScrollViewScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            // Flat (0) at the top of the form, raised to 10 once scrolled down.
            _act.Header.Elevation = _scrollView.CanScrollVertically(SCROLL_DIRECTION_UP)
                                ? 10f : 0f;
        }

        public override void UpdateContent()
        {
            // User info is reloaded on every refresh, so this also runs during OnResume and after
            // each keystroke in the council box.
            ViewModel.UpdateUserInfo();
            bool isEnabled = ViewModel.HasRequiredFields;
            _continueButton.Enabled = isEnabled;
            // A disabled continue button is shown at 40% opacity.
            _continueButton.Alpha = isEnabled ? 1.0f : 0.4f;
            _selectUserCountry.Text = ViewModel.CmdKnowUserNationalityInfoButtonText;
            _selectUserCouncil.Text = ViewModel.CmdKnowUserCouncilInfoButtonText;
            _selectUserCivilState.Text = ViewModel.CmdKnowUserCivilStatusButtonText;
            // The council picker is shown dimmed when the birth country is not PT.
            _selectUserCouncil.Alpha = ViewModel.IsBirthCountryPT() ? 1.0f : 0.4f;

            if (!ViewModel.IsBirthCountryPT())
            {
                _councilEditText.Visibility = ViewStates.Visible;
                _selectUserCouncil.Visibility = ViewStates.Invisible;
                if (string.IsNullOrEmpty(_councilEditText.Text))
                {
                    // The handler is detached while a stored council is restored, so restoring it
                    // does not send it back to the view model or re-enter UpdateContent.
                    _councilEditText.TextChanged -= CouncilEditTextTextChanged;
                    _councilEditText.Text = ViewModel.TypedCouncil ?? string.Empty;
                    _councilEditText.TextChanged += CouncilEditTextTextChanged;
                }
            }
            else
            {
                _councilEditText.Visibility = ViewStates.Invisible;
                _selectUserCouncil.Visibility = ViewStates.Visible;
            }

            ConstraintLayout constraintLayoutfrag = _rootView.FindViewById<ConstraintLayout>(Resource.Id.ConstraintLayoutfrag);
            // True when the content plus the scroll view's padding is taller than the scroll view,
            // for example 800 < 900 + 16 + 16. Before the first layout pass both heights are 0, so
            // the result then depends only on the padding.
            var isNeitherAPriceNorPromotionText = _scrollView.Height < (constraintLayoutfrag.Height + _scrollView.PaddingTop + _scrollView.PaddingBottom);

            _elevationLayout.Elevation = isNeitherAPriceNorPromotionText ? 5f : 0f;
        }

        public void CheckSwitchValues()
        {
            ViewModel.UpdateNationalityState(_hasAnotherNationalitySwitch.Checked);
            ViewModel.UpdateTaxObligationsState(_TaxObligationSwitch.Checked);
        }

        void GoToSelectNaturality()
        {
            // The match is case-sensitive against the upper-cased PTLabel, so it relies on the
            // country button text being in upper case.
            if (_selectUserCountry.Text == ViewModel.PTLabel.ToUpper())
                ViewModel.GoToSelectNaturality();
        }
    }
}
