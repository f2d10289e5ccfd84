/*
 * Generic error screen that inflates the shared error layout and fills title, info and button text
 * from the view model. It also wires the close and continue controls. Continue calls TryAgain and
 * close calls Close, and each then finishes the activity. Subclasses choose the concrete error
 * view model through T and can rewrite the public view fields after base.DefineViewComponents.
 */
using System;
using Android.OS;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Base
{
    public class CatBaseErrorActivity<T> : CatBaseActivity<T> where T : CatBaseErrorViewModel, new()
    {
        /// <summary>
        /// Public so derived error screens can change these views after the base lookup.
        /// </summary>
        public ImageView ErrorCloseButton;
        public TextView ErrorTitle;
        public TextView ErrorInfo;
        public Button ErrorContinueButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Layout before base.OnCreate so the views exist for any lookup made during that call.
            SetContentView(Resource.Layout.cat_error_generic_view);

            base.OnCreate(savedInstanceState);

            OverridePendingTransition(Resource.Animation.animation_enter_fragment, Resource.Animation.animation_leave_fragment);
        }

        public override void DefineViewComponents()
        {
            ErrorTitle = FindViewById<TextView>(Resource.Id.genericErrorTitle);
            ErrorInfo = FindViewById<TextView>(Resource.Id.genericErrorInfo);
            ErrorCloseButton = FindViewById<ImageView>(Resource.Id.genericErrorClose);
            ErrorContinueButton = FindViewById<Button>(Resource.Id.genericErrorButton);

            ErrorTitle.Text = ViewModel.ErrorTitle;
            ErrorInfo.Text = ViewModel.ErrorInfo;
            ErrorContinueButton.Text = ViewModel.ErrorContinueButtonText;

            SetupView();
        }

        private void SetupView()
        {
            // Removing before adding keeps each handler attached once, even if this runs more than
            // once; removing a handler that is not attached does nothing.
            ErrorCloseButton.Click -= ErrorCloseClick;
            ErrorContinueButton.Click -= ErrorContinueClick;
            ErrorCloseButton.Click += ErrorCloseClick;
            ErrorContinueButton.Click += ErrorContinueClick;
        }

        private void ErrorContinueClick(object sender, EventArgs e)
        {
            // The view model is told first, and Finish follows in both handlers.
            ViewModel.TryAgain();
            this.Finish();
        }

        private void ErrorCloseClick(object sender, EventArgs e)
        {
            ViewModel.Close();
            this.Finish();
        }

        public override void UpdateContent()
        {
        }
    }
}
