/*
 * Lists the user's savings objectives in a RecyclerView under a title and the accumulated savings
 * amount. DefineViewComponents gives the list a linear layout manager, a fall-down layout
 * animation, an adapter built on the view model and a scroll listener. It then calls UpdateContent
 * to fill in the amount and refresh the list. Both the back key and the back button return to the
 * integrated position screen.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using FFImageLoading;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.Droid.Activities.Base;
using System;
using Android.Support.V4.Content;
using Android.Graphics;
using Android.Util;
using AlriTo.Core.ViewModel;
using Android.Content;
using MelraTia.App;
using MelraTia.Droid.Adapters.MyProject;

namespace MelraTia.Droid.Activities.MyProject
{
    [Activity(Label = "MpObjectivesActivity", Theme = "@style/MyProjectThemeNoActionBar")]

    public class MpObjectivesActivity : MyProjectBaseActivity<MpObjectivesViewModel>
    {
        ImageView _backButton;
        TextView _objectivesTitle, _accumulatedSavingsTitle, _accumulatedSavingsText;
        RecyclerView _objectivesRV;
        MpObjectivesAdapter _objectivesAdapter;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.mp_objectives_activity);

            base.OnCreate(savedInstanceState);
        }

        public override void OnBackPressed()
        {
            EvreTor.Instance.AnalyticsService.BackPressed(ViewModel.AnalyticsScreenName);
           // The back key logs analytics first; the back button in BackClick navigates to the same
           // place without logging.
           ViewModel.GoToIntegratedPosition();
        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<ImageView>(Resource.Id.backButton);
            _objectivesTitle = FindViewById<TextView>(Resource.Id.objectivesTitle);
            _accumulatedSavingsTitle = FindViewById<TextView>(Resource.Id.accumulatedSavingsTitle);
            _accumulatedSavingsText = FindViewById<TextView>(Resource.Id.accumulatedSavingsText);
            _objectivesRV = FindViewById<RecyclerView>(Resource.Id.objectivesRV);
            // A RecyclerView shows no items without a layout manager, so one is set before the
            // adapter.
            _objectivesRV.SetLayoutManager(new LinearLayoutManager(this));
            _objectivesTitle.Text = ViewModel.Title;
            _accumulatedSavingsTitle.Text = ViewModel.AccumulatedSavingsText;

            _backButton.Clickable = true;
            _backButton.Click += BackClick;

            int resId = Resource.Animation.layout_fall_down;
            LayoutAnimationController animation = AnimationUtils.LoadLayoutAnimation(this, resId);
            // The layout animation plays as the list lays out its items, giving the falling-in
            // effect from the layout_fall_down resource.
            _objectivesRV.LayoutAnimation = animation;
            _objectivesAdapter = new MpObjectivesAdapter(this, ViewModel);
            _objectivesRV.SetAdapter(_objectivesAdapter);
            _objectivesRV.AddOnScrollListener(new CustomScrollListener());
            // UpdateContent uses _objectivesAdapter, so it can only run after the adapter is
            // created just above.
            UpdateContent();
        }

        public override void UpdateContent()
        {
            _accumulatedSavingsText.Text = ViewModel.AccumulatedSavingsAmountString;
            _objectivesAdapter.NotifyDataSetChanged();
        }

        void BackClick(object sender, EventArgs e)
        {
            ViewModel.GoToIntegratedPosition();
        }

        /// <summary>
        /// Pauses image loading while the user drags the list and resumes it once scrolling is
        /// idle. The settling state is not handled, so loading stays paused through a fling that
        /// follows a drag, until the list stops.
        /// </summary>
        private class CustomScrollListener : RecyclerView.OnScrollListener
        {
            public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
                base.OnScrollStateChanged(recyclerView, newState);

                switch (newState)
                {
                    case RecyclerView.ScrollStateIdle:
                        // here load your images
                        ImageService.Instance.SetPauseWork(false);
                        break;
                    case RecyclerView.ScrollStateDragging:
                        // dont load image, you skip it
                        ImageService.Instance.SetPauseWork(true);
                        break;
                }
            }
        }
    }
}
