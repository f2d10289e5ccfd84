/*
 * Runs a multi-step account creation wizard inside one activity. It swaps one fragment per step
 * into a single container and tracks the position in _currentPage and _previousPage. PushNextStep
 * and PopCurrentStep change that position, call SetCurrentItem to show the step's fragment, and
 * call UpdateProgress to move two progress bars. The green bar marks finished segments and the
 * orange bar runs ahead of it. The pin and password confirmation steps share the segment of the
 * step before them, so the width is split into TotalSteps - 2 segments.
 */
using Android.Content;
using Android.Support.Constraints;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Widget;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.Cmd;
using MelraTia.Core.ViewModels.Cmd.Base;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Fragments.Cmd.AccountCreation;
using System;
using Fragment = Android.Support.V4.App.Fragment;

namespace MelraTia.Droid.Activities.Cmd
{
    [Android.App.Activity(Label = "CmdAccountCreationActivity",
        Theme = "@style/CmdThemeNoActionBar")]
    public class CmdAccountCreationActivity : CmdBaseActivity<CmdAccountCreationViewModel>
    {
        #region Attributes

        private int _fragmentContainerId = Resource.Id.FragmentContainer;

        private FrameLayout _fragmentContainer;
        public Button _cancelButton;

        public Button _backButton1;

        private ProgressBar _progressBarOrange;

        private ProgressBar _progressBarGreen;

        private AppCompatTextView _mainTitle;

        private TextView _mainSubTitle;
        public ConstraintLayout Header;

        private Fragment _fragment;

        /// <summary>
        /// Step on screen. PushNextStep adds 1 to its integer value and the progress math
        /// multiplies that value by _increment, so the enum's numeric order is the wizard's step
        /// order.
        /// </summary>
        public CmdAccountCreationProgress _currentPage;

        /// <summary>
        /// Step shown before the last move. UpdateProgress compares it with _currentPage to choose
        /// between the forward and backward bar updates.
        /// </summary>
        private CmdAccountCreationProgress _previousPage;

        private int _increment;

        /// <summary>
        /// Pixel position the orange bar is raised to when it catches up with green. UpdateProgress
        /// keeps it one segment past the green bar.
        /// </summary>
        private int _maxProgress;

        private int _skipToStep;

        /// <summary>
        /// Set by both back paths before PopCurrentStep, and cleared by SetCurrentItem once it has
        /// chosen the backward animations.
        /// </summary>
        private bool _isNavigatingBack;

        #endregion

        #region Navigation

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.CmdAccountCreationLayout);

            base.OnCreate(savedInstanceState);

            OverridePendingTransition(Resource.Animation.auth_enter, Resource.Animation.auth_leave);
            // AdjustPan moves the window so the focused field stays visible, instead of resizing
            // the layout that holds the fragments.
            Window.SetSoftInputMode(Android.Views.SoftInput.AdjustPan);
        }

        #endregion

        #region Helpers

        public override void DefineViewComponents()
        {
            _fragmentContainer = FindViewById<FrameLayout>(Resource.Id.FragmentContainer);
            _mainTitle = FindViewById<AppCompatTextView>(Resource.Id.cmd_account_creation_top_title);
            _mainSubTitle = FindViewById<TextView>(Resource.Id.cmd_account_creation_top_subTitle);
            _cancelButton = FindViewById<Button>(Resource.Id.cmd_account_creation_top_cancel);
            _backButton1 = FindViewById<Button>(Resource.Id.cmd_account_creation_top_back);
            Header = FindViewById<ConstraintLayout>(Resource.Id.cmd_account_creation_top_container);

            _progressBarOrange = FindViewById<ProgressBar>(Resource.Id.cmd_account_creation_progress_bar_orange);
            _progressBarGreen = FindViewById<ProgressBar>(Resource.Id.cmd_account_creation_progress_bar_green);

            SetupView();
        }

        public override void UpdateContent()
        {
            _mainSubTitle.Text = ViewModel.Title;
        }

        private void SetCurrentItem(CmdAccountCreationProgress index, bool animated)
        {
            // The swap runs on the UI thread whatever thread calls this. The early return keeps
            // the current fragment when the container is not bound.
            RunOnUiThread(() =>
            {
                if (_fragmentContainer == null)
                {
                    return;
                }

                BackButtonVisibility(index);

                var transaction = SupportFragmentManager
                    .BeginTransaction();

                switch (index)
                {
                    case CmdAccountCreationProgress.KnowUser:
                        _fragment = new CmdACKnowUserFragment();
                        break;
                    case CmdAccountCreationProgress.AccessRequest:
                        _fragment = new CmdACAccessRequestFragment();
                        break;
                    case CmdAccountCreationProgress.Branch:
                        _fragment = new CmdACBranchFragment();
                        break;
                    case CmdAccountCreationProgress.SetPin:
                        _fragment = new CmdACSetPinFragment();
                        break;
                    case CmdAccountCreationProgress.ConfirmPin:
                        _fragment = new CmdACConfirmPinFragment();
                        break;
                    case CmdAccountCreationProgress.SetPassword:
                        _fragment = new CmdACSetPasswordFragment();
                        break;
                    case CmdAccountCreationProgress.ConfirmPassword:
                        _fragment = new CmdACConfirmPasswordFragment();
                        break;
                    case CmdAccountCreationProgress.Documentation:
                        _fragment = new CmdACDocumentationFragment();
                        break;
                    case CmdAccountCreationProgress.GDPR:
                        _fragment = new CmdACGDPRFragment();
                        break;
                    // An unknown step ends here without a commit, so the previous fragment stays
                    // on screen.
                    default:
                        return;
                }

                transaction.SetCustomAnimations(Resource.Animation.auth_enter, Resource.Animation.auth_leave,
                    Resource.Animation.auth_enter_backwards, Resource.Animation.auth_leave_backwards);

                if (_isNavigatingBack)
                {
                    // Going back uses the backward pair as enter and exit. Clearing the flag here
                    // returns the next forward move to the forward pair.
                    transaction.SetCustomAnimations(Resource.Animation.auth_enter_backwards,
                        Resource.Animation.auth_leave_backwards);
                    _isNavigatingBack = false;
                }

                // Replace is committed without a back stack entry. The step history lives only in
                // _currentPage, which is why back presses are routed to PopCurrentStep.
                transaction.Replace(_fragmentContainerId, _fragment);
                transaction.Commit();
            });
        }

        #endregion

        #region Private Methods

        private void SetupView()
        {
            _skipToStep = Intent.GetIntExtra("skipToStep", -1);

            // The range of both bars is the screen width in pixels, so a segment is a pixel width.
            decimal totalSteps = Resources.DisplayMetrics.WidthPixels;

            // Example: a width of 1080 and TotalSteps of 11 give 1080 / 9 = 120 pixels per
            // segment. TotalSteps must exceed 2, because at exactly 2 the decimal division throws.
            _increment = (int)System.Math.Round(totalSteps / (decimal)(ViewModel.TotalSteps - 2));

            _mainTitle.Text = ViewModel.CmdAccountCreationTitle;
            _mainSubTitle.Text = ViewModel.Title;

            _cancelButton.Text = ViewModel.CmdAccountCreationCancelLabel;

            // Example: skipToStep 4 with a 120 pixel segment gives 360. With no extra (-1) it
            // gives -240, and UpdateProgress raises that above the green bar before using it.
            _maxProgress = _increment * (_skipToStep - 1);

            _progressBarGreen.Max = (int)totalSteps;
            _progressBarOrange.Max = (int)totalSteps;

            // Orange starts one segment in, which marks the first step as in progress while green
            // is still empty.
            _progressBarOrange.Progress = _increment;

            ViewModel.UpdateSubtitle((int)_currentPage);

            _backButton1.Clickable = true;
            _backButton1.Click += (sender, args) =>
            {
                _isNavigatingBack = true;
                PopCurrentStep();
            };

            _cancelButton.Click += (sender, args) => { ViewModel.CancelAccountCreation(); };

            if (_skipToStep == -1)
            {
                SetCurrentItem(CmdAccountCreationProgress.KnowUser, true);
            }
            else
            {
                // The extra is one more than the integer value of the step it opens.
                _currentPage = (CmdAccountCreationProgress)(_skipToStep - 1);
                SetCurrentItem(_currentPage, true);
                // _previousPage still holds its default here, so a start at a step value above 0
                // takes the forward path. Example: at value 3 with a 120 segment, outside the
                // SetPassword, Documentation and GDPR cases, green animates from 240 to 360,
                // _maxProgress climbs from 360 to 480, and orange animates from 120 to 480.
                UpdateProgress();
            }
        }

        /// <summary>
        /// Shows the fragment after the current step, then records the move. _previousPage is saved
        /// before the increment so that UpdateProgress sees a forward move.
        /// </summary>
        public void PushNextStep(bool animated)
        {
            switch (_currentPage)
            {
                case CmdAccountCreationProgress.KnowUser:
                    SetCurrentItem(CmdAccountCreationProgress.AccessRequest, animated);
                    break;
                case CmdAccountCreationProgress.AccessRequest:
                    SetCurrentItem(CmdAccountCreationProgress.Branch, animated);
                    break;
                case CmdAccountCreationProgress.Branch:
                    SetCurrentItem(CmdAccountCreationProgress.SetPin, animated);
                    break;
                case CmdAccountCreationProgress.SetPin:
                    SetCurrentItem(CmdAccountCreationProgress.ConfirmPin, animated);
                    break;
                case CmdAccountCreationProgress.ConfirmPin:
                    SetCurrentItem(CmdAccountCreationProgress.SetPassword, animated);
                    break;
                case CmdAccountCreationProgress.SetPassword:
                    SetCurrentItem(CmdAccountCreationProgress.ConfirmPassword, animated);
                    break;
                case CmdAccountCreationProgress.ConfirmPassword:
                    SetCurrentItem(CmdAccountCreationProgress.Documentation, animated);
                    break;
                case CmdAccountCreationProgress.Documentation:
                    SetCurrentItem(CmdAccountCreationProgress.GDPR, animated);
                    break;
            }

            _previousPage = _currentPage;
            _currentPage = (CmdAccountCreationProgress)((int)_currentPage + 1);
            UpdateProgress();
        }

        /// <summary>
        /// Moves back one step and skips over any confirmation step, so the user returns to the
        /// entry that was confirmed. On the first step it cancels account creation instead.
        /// </summary>
        public void PopCurrentStep()
        {
            _previousPage = _currentPage;

            if (_currentPage == CmdAccountCreationProgress.KnowUser)
            {
                ViewModel.CancelAccountCreation();
                return;
            }

            switch (_currentPage)
            {
                case CmdAccountCreationProgress.ConfirmPin:
                case CmdAccountCreationProgress.ConfirmPassword:
                    // Leaving a confirmation step goes back one place and leaves the bar alone,
                    // because entering that step did not advance the bar.
                    _currentPage = (CmdAccountCreationProgress)((int)_currentPage - 1);
                    break;
                case CmdAccountCreationProgress.SetPassword:
                case CmdAccountCreationProgress.Documentation:
                    // The step before these is a confirmation step. Back therefore goes two
                    // places, to the entry step before it, and the bar drops one segment.
                    _currentPage = (CmdAccountCreationProgress)((int)_currentPage - 2);
                    UpdateProgress();
                    break;
                default:
                    _currentPage = (CmdAccountCreationProgress)((int)_currentPage - 1);
                    UpdateProgress();
                    break;
            }

            SetCurrentItem(_currentPage, true);
        }

        /// <summary>
        /// Matches the bars to _currentPage and refreshes the subtitle. A forward move sets green
        /// to the finished segments, raises _maxProgress past green, and animates the last segment.
        /// A backward move pulls green down one segment. Confirmation steps only update the
        /// subtitle.
        /// </summary>
        private void UpdateProgress()
        {
            if (_currentPage > _previousPage)
            {
                BackButtonVisibility(_currentPage);

                if (_currentPage != CmdAccountCreationProgress.ConfirmPin && _currentPage != CmdAccountCreationProgress.ConfirmPassword)
                {
                    _progressBarGreen.Progress = _increment * (int)_currentPage;

                    // Example: with a 120 segment, green at 360 and _maxProgress at -240, the loop
                    // climbs in 120 steps and stops at 480, one segment ahead of green.
                    while (_progressBarGreen.Progress >= _maxProgress)
                    {
                        _maxProgress += _increment;
                    }

                    if (_currentPage == CmdAccountCreationProgress.SetPassword)
                    {
                        // One confirmation step comes before SetPassword, so its value is reduced
                        // by 1. Example: at value 5 with a 120 segment, green is 480.
                        _progressBarGreen.Progress = _increment * ((int)_currentPage - 1);
                        // When orange is already a segment or more ahead of green, only green
                        // animates its last segment. Otherwise orange is first moved to one
                        // segment past green, and both bars animate.
                        if (_progressBarOrange.Progress >= _progressBarGreen.Progress + _increment)
                        {
                            ProgressBarAnimation(_progressBarGreen, _progressBarGreen.Progress - _increment, _progressBarGreen.Progress);
                        }
                        else
                        {
                            _progressBarOrange.Progress = _progressBarGreen.Progress + _increment;
                            ProgressBarAnimation(_progressBarOrange, _progressBarOrange.Progress - _increment, _progressBarOrange.Progress);
                            ProgressBarAnimation(_progressBarGreen, _progressBarGreen.Progress - _increment, _progressBarGreen.Progress);
                        }

                        ViewModel.UpdateSubtitle((int)_currentPage);
                    }
                    else if (_currentPage == CmdAccountCreationProgress.Documentation || _currentPage == CmdAccountCreationProgress.GDPR)
                    {
                        _progressBarGreen.Progress = _increment * ((int)_currentPage - 2);
                        if (_progressBarOrange.Progress >= _progressBarGreen.Progress + _increment)
                        {
                            ProgressBarAnimation(_progressBarGreen, _progressBarGreen.Progress - _increment, _progressBarGreen.Progress);
                        }
                        else
                        {
                            _progressBarOrange.Progress = _progressBarGreen.Progress + _increment;
                            ProgressBarAnimation(_progressBarOrange, _progressBarOrange.Progress - _increment, _progressBarOrange.Progress);
                            ProgressBarAnimation(_progressBarGreen, _progressBarGreen.Progress - _increment, _progressBarGreen.Progress);
                        }

                        ViewModel.UpdateSubtitle((int)_currentPage);
                    }
                    else
                    {
                        ProgressBarAnimation(_progressBarGreen, _progressBarGreen.Progress - _increment,
                            _progressBarGreen.Progress);

                        // Orange moves only when green has come within one segment of it. It then
                        // animates up to _maxProgress and keeps that value.
                        if (_progressBarOrange.Progress - _progressBarGreen.Progress <= _increment)
                        {
                            ProgressBarAnimation(_progressBarOrange, _progressBarOrange.Progress, _maxProgress);
                            _progressBarOrange.Progress = _maxProgress;
                        }

                        ViewModel.UpdateSubtitle((int)_currentPage);
                    }
                }
                else
                {
                    ViewModel.UpdateSubtitle((int)_currentPage);
                }
            }
            else
            {
                if (_currentPage != CmdAccountCreationProgress.ConfirmPin && _currentPage != CmdAccountCreationProgress.ConfirmPassword)
                {
                    BackButtonVisibility(_currentPage);

                    // Example: green at 360 with a 120 segment animates down to 240 and stays
                    // there. Orange is not moved back.
                    ProgressBarAnimation(_progressBarGreen, _progressBarGreen.Progress,
                        _progressBarGreen.Progress - _increment);
                    _progressBarGreen.Progress -= _increment;

                    ViewModel.UpdateSubtitle((int)_currentPage);
                }
                else
                {
                    ViewModel.UpdateSubtitle((int)_currentPage);
                }
            }
        }

        private void BackButtonVisibility(CmdAccountCreationProgress currentPage)
        {
            _backButton1.Visibility = currentPage == 0 ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
        }

        public override bool OnKeyDown(Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {
            // Back is consumed so that the system does not finish the activity. PopCurrentStep
            // decides whether to step back or cancel.
            if (e.KeyCode == Android.Views.Keycode.Back)
            {
                _isNavigatingBack = true;
                PopCurrentStep();
                return true;
            }

            return base.OnKeyDown(keyCode, e);
        }

        private void ProgressBarAnimation(ProgressBar progressBar, int progressBarStart, int progressBarEnd)
        {
            // Drives the bar's progress property. The start value is applied at once, so a bar
            // already set to the end value jumps back to the start and climbs again.
            var animation = Android.Animation.ObjectAnimator.OfInt(progressBar, "progress", progressBarStart, progressBarEnd);
            animation.SetDuration(500); // 0.5 second
            animation.Start();
        }

        #endregion
    }
}
