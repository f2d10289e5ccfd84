/*
 * Runs a multi-step subscription flow inside one screen. PushNextStep and PopCurrentStep move a
 * current/previous pair through the CatSubscriptionProgress pages and ask the subclass, through
 * SetCurrentItem, to show the matching page. The toolbar back button and system back both lead to
 * PopCurrentStep, and the toolbar cancel link hands the current page to the view model.
 * UpdateProgress then animates two progress bars whose maximum is the screen width in pixels.
 * Green advances one width-based segment per pair of pages, and orange stays at or ahead of it, so
 * only every other transition moves the bars.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Activities.Base;
using Android.Animation;
using Android.Content;
using Android.Views.InputMethods;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionProcessActivity<T> : CatBaseActivity<T> where T : CatBaseSubscriptionProcessViewModel, new()
    {
        private Button _toolbarBackButton;
        private AppCompatTextView _toolbarTitle;
        private TextView _toolbarCancelTextView;
        private ProgressBar _progressBarOrange;
        private ProgressBar _progressBarGreen;

        /// <summary>
        /// This is the id of the container view in the process layout, exposed to subclasses
        /// together with _fragment.
        /// </summary>
        protected int _fragmentContainerId = Resource.Id.catSubscriptionProcessNavigationContainer;
        protected Android.Support.V4.App.Fragment _fragment;

        /// <summary>
        /// _currentPage is the page shown, and _previousPage is the page before the last move.
        /// UpdateProgress compares the two to choose between forward and backward animation.
        /// </summary>
        private CatSubscriptionProgress _currentPage;
        private CatSubscriptionProgress _previousPage;

        /// <summary>
        /// _increment is one bar segment in pixels. _maxProgress is the target the orange bar is
        /// animated to, raised in whole segments until it exceeds the green value.
        /// </summary>
        private int _increment;
        private int _maxProgress;

        /// <summary>
        /// Both back paths set this to true before popping; this class never clears it.
        /// </summary>
        protected bool _isNavigatingBack = false;

        /// <summary>
        /// Shows the page for the given step. It is called with the next page before _currentPage
        /// advances, and with the new page after a pop.
        /// </summary>
        protected abstract void SetCurrentItem(CatSubscriptionProgress index, bool animated);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The content view is set before base.OnCreate, so any view lookup made during base
            // initialisation finds these views.
            SetContentView(Resource.Layout.CatSubscriptionProcessLayout);
            base.OnCreate(savedInstanceState);
            OverridePendingTransition(Resource.Animation.CatAnimationNoAnimationNoAnimation, Resource.Animation.CatAnimationFadeInFadeOut);
            // AdjustPan pans the window to keep the focused input visible instead of resizing the
            // layout under the keyboard.
            Window.SetSoftInputMode(SoftInput.AdjustPan);
        }

        public override void DefineViewComponents()
        {
            _toolbarBackButton = FindViewById<Button>(Resource.Id.catToolbarBackButton);
            _toolbarTitle = FindViewById<AppCompatTextView>(Resource.Id.catToolbarTitle);
            _toolbarCancelTextView = FindViewById<TextView>(Resource.Id.catToolbarCancelTextView);
            _progressBarOrange = FindViewById<ProgressBar>(Resource.Id.catSubscriptionProcessProgressBarOrange);
            _progressBarGreen = FindViewById<ProgressBar>(Resource.Id.catSubscriptionProcessProgressBarGreen);

            SetupView();
        }

        private void SetupView()
        {
            _toolbarTitle.Text = ViewModel.Title;
            _toolbarCancelTextView.Text = ViewModel.SubscriptionProcessCancel;
            _toolbarCancelTextView.Click += (sender, args) =>
            {
                // Cancelling passes the page being shown, so the view model knows where the
                // process was left.
                ViewModel.CancelSubscriptionProcess(_currentPage);
            };
            _toolbarBackButton.Click += (sender, args) =>
            {
                _isNavigatingBack = true;
                PopCurrentStep();
            };

            // Width is held as decimal so the division keeps its fraction until Math.Round, which
            // rounds midpoints to even. For example, 1080 pixels with TotalSteps 8 gives 1080 / 4
            // = 270 per segment. A TotalSteps of exactly 4 divides by zero and throws.
            decimal width = Resources.DisplayMetrics.WidthPixels;
            _increment = (int) Math.Round(width / (decimal) (ViewModel.TotalSteps - 4));
            _maxProgress = _increment;

            // Both bars count in pixels, so a progress of n segments fills n parts of the screen
            // width.
            _progressBarGreen.Max = (int) width;
            _progressBarOrange.Max = (int) width;
            // Orange starts one segment ahead of the empty green bar, marking the stage in
            // progress.
            _progressBarOrange.Progress = _increment;

            // Setup always starts at HOME, while _previousPage still holds the enum's default
            // value when UpdateProgress first compares them.
            _currentPage = CatSubscriptionProgress.HOME;
            SetCurrentItem(_currentPage, true);
            UpdateProgress();
        }

        /// <summary>
        /// Advances one page. Each case shows the next page, records the old one and increments
        /// _currentPage, so the enum members must stay consecutive in this order. UpdateProgress
        /// runs only when leaving HOME, EMAIL, RECOIL or CODE_SENT, so each pair of pages shares
        /// one segment. At PIN_SELECTION_SUCCESS or any unlisted page, nothing happens.
        /// </summary>
        public void PushNextStep(bool animated)
        {
            switch (_currentPage)
            {
                case CatSubscriptionProgress.HOME:
                    SetCurrentItem(CatSubscriptionProgress.SMS_SENT, animated);
                    _previousPage = _currentPage;
                    _currentPage++;
                    UpdateProgress();
                    break;
                case CatSubscriptionProgress.SMS_SENT:
                    SetCurrentItem(CatSubscriptionProgress.EMAIL, animated);
                    _previousPage = _currentPage;
                    _currentPage++;
                    break;
                case CatSubscriptionProgress.EMAIL:
                    SetCurrentItem(CatSubscriptionProgress.EMAIL_SENT, animated);
                    _previousPage = _currentPage;
                    _currentPage++;
                    UpdateProgress();
                    break;
                case CatSubscriptionProgress.EMAIL_SENT:
                    SetCurrentItem(CatSubscriptionProgress.RECOIL, animated);
                    _previousPage = _currentPage;
                    _currentPage++;
                    break;
                case CatSubscriptionProgress.RECOIL:
                    SetCurrentItem(CatSubscriptionProgress.CODE, animated);
                    _previousPage = _currentPage;
                    _currentPage++;
                    UpdateProgress();
                    break;
                case CatSubscriptionProgress.CODE:
                    SetCurrentItem(CatSubscriptionProgress.CODE_SENT, animated);
                    _previousPage = _currentPage;
                    _currentPage++;
                    break;
                case CatSubscriptionProgress.CODE_SENT:
                    SetCurrentItem(CatSubscriptionProgress.PIN_CONFIRMATION, animated);
                    _previousPage = _currentPage;
                    _currentPage++;
                    UpdateProgress();
                    break;
                case CatSubscriptionProgress.PIN_CONFIRMATION:
                    SetCurrentItem(CatSubscriptionProgress.PIN_SELECTION_SUCCESS, animated);
                    _previousPage = _currentPage;
                    _currentPage++;
                    break;
            }
        }

        /// <summary>
        /// Steps back, or cancels the whole process through the view model when already at HOME.
        /// _previousPage takes the current page first, so UpdateProgress sees a backward move.
        /// </summary>
        public void PopCurrentStep()
        {
            _previousPage = _currentPage;
            if (_currentPage == CatSubscriptionProgress.HOME)
            {
                ViewModel.CancelSubscriptionProcess(_previousPage);
                return;
            }

            switch (_currentPage)
            {
                case CatSubscriptionProgress.SMS_SENT:
                    _currentPage--;
                    UpdateProgress();
                    break;
                // These pages step back one page without touching the bars, because entering them
                // did not move the bars either.
                case CatSubscriptionProgress.EMAIL:
                case CatSubscriptionProgress.RECOIL:
                case CatSubscriptionProgress.CODE_SENT:
                case CatSubscriptionProgress.PIN_SELECTION_SUCCESS:
                    _currentPage--;
                    break;
                // These pages jump back two, skipping the page in between: EMAIL_SENT returns to
                // SMS_SENT, CODE to EMAIL_SENT and PIN_CONFIRMATION to CODE. Green then drops one
                // segment.
                case CatSubscriptionProgress.EMAIL_SENT:
                case CatSubscriptionProgress.CODE:
                case CatSubscriptionProgress.PIN_CONFIRMATION:
                    _currentPage = _currentPage - 2;
                    UpdateProgress();
                    break;
                default:
                    _currentPage--;
                    UpdateProgress();
                    break;
            }

            // The view model learns which page was left and which is entered before the page
            // switches. The switch is always animated.
            ViewModel.GoBackFrom(_previousPage, _currentPage);
            SetCurrentItem(_currentPage, true);
        }

        /// <summary>
        /// A backward move shrinks green by one segment, unless it lands on RECOIL or CODE_SENT. A
        /// forward move sets green from the page's enum value, then for EMAIL_SENT, CODE and
        /// PIN_CONFIRMATION subtracts one, two or three segments for the pages that never moved the
        /// bar. For example, with a segment of 270 and EMAIL_SENT valued 3, green becomes 270 * 2 =
        /// 540.
        /// </summary>
        private void UpdateProgress()
        {
            if (_currentPage <= _previousPage)
            {
                if (_currentPage != CatSubscriptionProgress.RECOIL)
                {
                    if (_currentPage != CatSubscriptionProgress.CODE_SENT)
                    {
                        ProgressBarAnimation(_progressBarGreen, _progressBarGreen.Progress, _progressBarGreen.Progress - _increment);
                        _progressBarGreen.Progress -= _increment;
                    }
                }
            }
            else
            {
                if (_currentPage != CatSubscriptionProgress.RECOIL && _currentPage != CatSubscriptionProgress.CODE_SENT)
                {
                    _progressBarGreen.Progress = _increment * (int) _currentPage;
                    // _maxProgress climbs in whole segments until it is above the green value just
                    // assigned.
                    while (_progressBarGreen.Progress >= _maxProgress)
                    {
                        _maxProgress += _increment;
                    }

                    if (_currentPage == CatSubscriptionProgress.EMAIL_SENT)
                    {
                        _progressBarGreen.Progress = _increment * ((int)_currentPage - 1);
                        // If orange is already at least one segment ahead of green, only green
                        // animates. Otherwise orange is placed one segment ahead of green, and
                        // both animate up from one segment lower.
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
                    }
                    else if (_currentPage == CatSubscriptionProgress.CODE)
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
                    }
                    else if (_currentPage == CatSubscriptionProgress.PIN_CONFIRMATION) 
                    {
                        _progressBarGreen.Progress = _increment * ((int) _currentPage - 3);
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
                    }
                    else
                    {
                        // On other forward pages, green animates up from one segment below its
                        // value. When orange is at most one segment ahead, orange is animated to
                        // _maxProgress and set there.
                        ProgressBarAnimation(_progressBarGreen, _progressBarGreen.Progress - _increment, _progressBarGreen.Progress);
                        if (_progressBarOrange.Progress - _progressBarGreen.Progress <= _increment)
                        {
                            ProgressBarAnimation(_progressBarOrange, _progressBarOrange.Progress, _maxProgress);
                            _progressBarOrange.Progress = _maxProgress;
                        }
                    }
                }
            }
        }

        private void ProgressBarAnimation(ProgressBar progressBar, int progressBarStart, int progressBarEnd)
        {
            // Animates the bar's "progress" property from start to end over 500 ms. It starts at
            // once and is not awaited.
            var animation = ObjectAnimator.OfInt(progressBar, "progress", progressBarStart, progressBarEnd);
            animation.SetDuration(500);
            animation.Start();
        }

        /// <summary>
        /// System back takes the same path as the toolbar back button and never calls the base. At
        /// HOME it cancels through the view model instead of closing the screen directly.
        /// </summary>
        public override void OnBackPressed()
        {
            _isNavigatingBack = true;
            PopCurrentStep();
        }

        public void HideKeyboard(View view)
        {
            // Hides the soft keyboard attached to the window that holds the given view.
            var inputMethodManager = GetSystemService(InputMethodService) as InputMethodManager;
            inputMethodManager.HideSoftInputFromWindow(view.WindowToken, 0);
        }

        public void HideKeyboardForEditText(Activity activity, EditText editText)
        {
            // Runs on the given activity's UI thread but uses this activity's input method
            // service.
            activity.RunOnUiThread(() =>
            {
                var inputMethodManager = GetSystemService(InputMethodService) as InputMethodManager;
                inputMethodManager.HideSoftInputFromWindow(editText.WindowToken, 0);
            });
        }

        /// <summary>
        /// Nothing is refreshed here; page and bar state change only through the step methods.
        /// </summary>
        public override void UpdateContent()
        {
        }
    }
}
