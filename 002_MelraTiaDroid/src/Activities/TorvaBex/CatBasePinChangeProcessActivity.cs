/*
 * Hosts the multi-step PIN change flow: a toolbar with back and cancel, two stacked progress bars
 * and a fragment container whose content a subclass swaps in through SetCurrentItem. _currentPage
 * and _previousPage track the step. PushNextStep moves forward, and PopCurrentStep moves back or
 * cancels at the start; both the toolbar back button and the system back key go through
 * PopCurrentStep. UpdateProgress compares the two step fields to grow or shrink the green bar by
 * _increment, animating each change.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using MelraTia.Core.Enum;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using MelraTia.Droid.Activities.Base;
using System;

namespace MelraTia.Droid.Activities.TorvaBex
{
    public abstract class CatBasePinChangeProcessActivity<T> : CatBaseActivity<T> where T : CatBasePinChangeProcessViewModel, new()
    {
        private Button _toolbarBackButton;
        private AppCompatTextView _toolbarTitle;
        private TextView _toolbarCancelTextView;
        private ProgressBar _progressBarOrange;
        private ProgressBar _progressBarGreen;

        protected int _fragmentContainerId = Resource.Id.cat_change_pin_process_fragment_container;
        protected Android.Support.V4.App.Fragment _fragment;

        /// <summary>
        /// UpdateProgress decides direction by comparing these two, so each transition must set
        /// _previousPage before changing _currentPage.
        /// </summary>
        private CatChangePinProgress _currentPage;
        private CatChangePinProgress _previousPage;

        /// <summary>
        /// _increment is one step's share of the screen width in pixels. _maxProgress is the next
        /// step boundary the orange bar advances to, and it only ever grows.
        /// </summary>
        private int _increment;
        private int _maxProgress;
        /// <summary>
        /// Set true by both back handlers just before PopCurrentStep; protected so subclasses can
        /// read it.
        /// </summary>
        protected bool _isNavigatingBack;

        protected abstract void SetCurrentItem(CatChangePinProgress index, bool animated);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate so the FindViewById lookups in
            // DefineViewComponents find inflated views.
            SetContentView(Resource.Layout.cat_activity_change_pin_process);
            base.OnCreate(savedInstanceState);

            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_left);
            Window.SetSoftInputMode(SoftInput.AdjustResize);
        }

        public override void DefineViewComponents()
        {
            _toolbarBackButton = FindViewById<Button>(Resource.Id.cat_change_pin_process_toolbar_back);
            _toolbarTitle = FindViewById<AppCompatTextView>(Resource.Id.cat_change_pin_process_toolbar_title);
            _toolbarCancelTextView = FindViewById<TextView>(Resource.Id.cat_change_pin_process_toolbar_cancel);
            _progressBarOrange = FindViewById<ProgressBar>(Resource.Id.lyt_change_pin_process_toolbar_progressbar_orange);
            _progressBarGreen = FindViewById<ProgressBar>(Resource.Id.lyt_change_pin_process_toolbar_progressbar_green);

            SetupView();
        }

        private void SetupView()
        {
            _toolbarTitle.Text = ViewModel.Title;
            _toolbarCancelTextView.Text = ViewModel.ChangePinCancel;
            _toolbarCancelTextView.Click += (sender, args) => { ViewModel.CancelPinChangeProcess(_currentPage); };
            _toolbarBackButton.Click += (sender, args) =>
            {
                _isNavigatingBack = true;
                PopCurrentStep();
            };

            // Bars are scaled to the screen width in pixels. With 1080 pixels and TotalSteps 3,
            // _increment is round(1080 / 2) = 540, both maxima are 1080 and the orange bar starts
            // at 540. TotalSteps must be at least 2, since dividing the decimal width by zero
            // throws.
            decimal remainingScreen = Resources.DisplayMetrics.WidthPixels;
            _increment = (int)Math.Round((remainingScreen / (ViewModel.TotalSteps - 1)));

            _maxProgress = _increment;

            _progressBarGreen.Max = (int)remainingScreen;
            _progressBarOrange.Max = (int)remainingScreen;
            _progressBarOrange.Progress = _increment;

            _currentPage = CatChangePinProgress.Start;
            SetCurrentItem(_currentPage, true);
            UpdateProgress();
        }

        /// <summary>
        /// Only Start and NewPin advance; on any later step the call does nothing. The fragment is
        /// shown before the step fields change, and only the NewPin to ConfirmNewPin move updates
        /// the bars.
        /// </summary>
        public void PushNextStep(bool animated)
        {
            switch (_currentPage)
            {
                case CatChangePinProgress.Start:
                    SetCurrentItem(CatChangePinProgress.NewPin, animated);
                    _previousPage = _currentPage;
                    _currentPage++;
                    break;
                case CatChangePinProgress.NewPin:
                    SetCurrentItem(CatChangePinProgress.ConfirmNewPin, animated);
                    _previousPage = _currentPage;
                    _currentPage++;
                    UpdateProgress();
                    break;
            }
        }

        /// <summary>
        /// At Start the whole process is cancelled. Otherwise the step goes back, with
        /// ConfirmNewPin returning two places to Start, and the bars shrink only on that two-place
        /// return.
        /// </summary>
        public void PopCurrentStep()
        {
            _previousPage = _currentPage;

            if (_currentPage == CatChangePinProgress.Start)
            {
                ViewModel.CancelPinChangeProcess(_previousPage);
            }
            else
            {
                switch (_currentPage)
                {
                    case CatChangePinProgress.NewPin:
                        _currentPage--;
                        break;
                    case CatChangePinProgress.ConfirmNewPin:
                        _currentPage -= 2;
                        UpdateProgress();
                        break;
                    default:
                        _currentPage--;
                        break;

                }

                SetCurrentItem(_currentPage, true);
            }
        }

        /// <summary>
        /// Forward example with increment 540: green goes from 0 to 540, and the loop raises
        /// _maxProgress from 540 to 1080. The gap of orange 540 minus green 540 is within one step,
        /// so orange animates to 1080, and then green animates from 0 to 540. Going back, green
        /// animates down one step unless the current step is ConfirmNewPin.
        /// </summary>
        private void UpdateProgress()
        {
            if (_currentPage > _previousPage)
            {
                _progressBarGreen.Progress += _increment;

                while (_progressBarGreen.Progress >= _maxProgress)
                {
                    _maxProgress += _increment;
                }

                if ((_progressBarOrange.Progress - _progressBarGreen.Progress) <= _increment)
                {
                    ProgressBarAnimation(_progressBarOrange, _progressBarOrange.Progress, _maxProgress);
                    _progressBarOrange.Progress = _maxProgress;
                }

                ProgressBarAnimation(_progressBarGreen, _progressBarGreen.Progress - _increment, _progressBarGreen.Progress);
            }
            else if (_currentPage != CatChangePinProgress.ConfirmNewPin)
            {
                ProgressBarAnimation(_progressBarGreen, _progressBarGreen.Progress, _progressBarGreen.Progress - _increment);
                _progressBarGreen.Progress -= _increment;
            }
        }

        /// <summary>
        /// Animates the bar's progress property from start to end over 500 ms with ObjectAnimator.
        /// </summary>
        private void ProgressBarAnimation(ProgressBar progressBar, int progressBarStart, int progressBarEnd)
        {
            ObjectAnimator anim = ObjectAnimator.OfInt(progressBar, "progress", progressBarStart, progressBarEnd);
            anim.SetDuration(500);
            anim.Start();
        }

        public override void OnBackPressed()
        {
            _isNavigatingBack = true;
            PopCurrentStep();
        }

        public void HideKeyboard(View view)
        {
            ((InputMethodManager)GetSystemService(Context.InputMethodService))
                .HideSoftInputFromWindow(view.WindowToken, 0);
        }

        /// <summary>
        /// Posts to the given activity's UI thread but hides the keyboard through this activity's
        /// input method service, using the edit text's window token.
        /// </summary>
        public void HideKeyboardForEditText(Activity activity, EditText editText)
        {
            activity.RunOnUiThread(() =>
            {
                ((InputMethodManager)GetSystemService(Context.InputMethodService))
                    .HideSoftInputFromWindow(editText.WindowToken, 0);
            });
        }

        public override void UpdateContent()
        {
        }
    }
}
