/*
 * Generic success screen that inflates the shared success layout and fills title, info and
 * continue text from the view model. It also wires the close and continue controls. Continue
 * finishes the activity and then calls NavigateNext; close finishes and then calls Close.
 * UpdateContent is called at the end of setup as a hook, empty here, that derived screens can
 * override.
 */
using System;
using Android.OS;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Base
{
    public class CatBaseSuccessActivity<T> : CatBaseActivity<T> where T : CatBaseSuccessViewModel, new()
    {
        TextView _successTitle;
        TextView _successInfo;
        ImageView _successCloseButton;
        Button _successContinueButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.cat_success_generic_view);

            base.OnCreate(savedInstanceState);

            OverridePendingTransition(Resource.Animation.animation_enter_fragment, Resource.Animation.animation_leave_fragment);
        }

        public override void DefineViewComponents()
        {
            _successCloseButton = FindViewById<ImageView>(Resource.Id.genericSuccessClose);
            _successTitle = FindViewById<TextView>(Resource.Id.genericSuccessTitle);
            _successInfo = FindViewById<TextView>(Resource.Id.genericSuccessInfo);
            _successContinueButton = FindViewById<Button>(Resource.Id.genericSuccessButton);

            _successTitle.Text = ViewModel.SuccessTitle;
            _successInfo.Text = ViewModel.SuccessInfo;
            _successContinueButton.Text = ViewModel.SuccessContinueButtonText;

            SetupView();
        }

        private void SetupView()
        {
            // Removing before adding keeps one subscription per handler if setup runs again.
            _successCloseButton.Click -= SuccessCloseClick;
            _successContinueButton.Click -= SuccessContinueClick;
            _successCloseButton.Click += SuccessCloseClick;
            _successContinueButton.Click += SuccessContinueClick;

            UpdateContent();
        }

        private void SuccessContinueClick(object sender, EventArgs e)
        {
            // Finish only schedules the activity to close, so the view model call that follows
            // still runs.
            Finish();
            ViewModel.NavigateNext();
        }

        private void SuccessCloseClick(object sender, EventArgs e)
        {
            Finish();
            ViewModel.Close();
        }

        public override void UpdateContent()
        {
        }
    }
}
