/*
 * Shows a confirmation screen for cancelling a subscription. After the layout is inflated, the
 * info text, question, both button labels and the toolbar title come from the view model.
 * SetupView then wires the back button, the button that abandons the cancellation and the confirm
 * button to the matching view-model calls, awaiting confirmation inside an async click handler.
 */
using System;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.Base;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.TorvaBex.SubscriptionManagement.Base
{
    public class CatBaseSubscriptionManagementCancellationActivity<T> : CatBaseActivity<T> where T : CatBaseSubscriptionManagementCancellationViewModel, new()
    {
        private Button _toolbarBackButton;
        private AppCompatTextView _toolbarTitle;
        private TextView _catSubscriptionCancellationInfo;
        private TextView _catSubscriptionCancellationQuestion;
        private Button _catSubscriptionCancellationCancelButton;
        private Button _catSubscriptionCancellationConfirmButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The content view is set before base.OnCreate, so any view lookup made during base
            // initialisation finds these views.
            SetContentView(Resource.Layout.CatSubCancelSubscriptionLayout);
            base.OnCreate(savedInstanceState);
            // Replaces the default transition into this screen with the given enter and exit
            // animations.
            OverridePendingTransition(Resource.Animation.CatAnimationNoAnimationNoAnimation, Resource.Animation.CatAnimationFadeInFadeOut);
            // AdjustPan pans the window to keep the focused input visible instead of resizing the
            // layout under the keyboard.
            Window.SetSoftInputMode(Android.Views.SoftInput.AdjustPan);
        }

        public override void DefineViewComponents()
        {
            _toolbarTitle = FindViewById<AppCompatTextView>(Resource.Id.catToolbarTitle);
            _toolbarBackButton = FindViewById<Button>(Resource.Id.catToolbarBackButton);
            _catSubscriptionCancellationInfo = FindViewById<TextView>(Resource.Id.catSubscriptionCancellationInfo);
            _catSubscriptionCancellationQuestion = FindViewById<TextView>(Resource.Id.catSubscriptionCancellationQuestion);
            _catSubscriptionCancellationCancelButton = FindViewById<Button>(Resource.Id.catSubscriptionCancellationCancelButton);
            _catSubscriptionCancellationConfirmButton = FindViewById<Button>(Resource.Id.catSubscriptionCancellationConfirmButton);

            _catSubscriptionCancellationInfo.Text = ViewModel.SubscriptionCancellationInfo;
            _catSubscriptionCancellationQuestion.Text = ViewModel.SubscriptionCancellationQuestion;
            _catSubscriptionCancellationCancelButton.Text = ViewModel.SubscriptionCancellationCancelButton;
            _catSubscriptionCancellationConfirmButton.Text = ViewModel.SubscriptionCancellationConfirmButton;
            _toolbarTitle.Text = ViewModel.Title;

            SetupView();
        }

        /// <summary>
        /// Each call adds click handlers rather than replacing them, so repeated calls make each
        /// tap run more than once.
        /// </summary>
        private void SetupView()
        {
            _toolbarTitle.Text = ViewModel.Title;
            _toolbarBackButton.Click += (sender, args) =>
            {
                ViewModel.NavigateBack();
            };
            _catSubscriptionCancellationCancelButton.Click += (sender, args) =>
            {
                ViewModel.CancelSubscriptionCancellation();
            };
            // The async lambda becomes an async void handler. The click returns at the first
            // await, and an exception from the confirmation is raised on the UI context instead of
            // reaching a caller.
            _catSubscriptionCancellationConfirmButton.Click += async (sender, args) =>
            {
                await ViewModel.ConfirmSubscriptionCancellation();
            };
        }

        /// <summary>
        /// Nothing is refreshed here; all texts are set once in DefineViewComponents.
        /// </summary>
        public override void UpdateContent()
        {
        }
    }
}
