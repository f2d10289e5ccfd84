/*
 * Shows the user's credits in a RecyclerView with a header card, a back arrow and an optional
 * button that opens a simulation. SetContentView runs before base creation. DefineViewComponents
 * then looks up the views, wires their handlers and copies texts from CapCreditsViewModel.
 * UpdateContent builds the list adapter from the view model's loans. Scrolling lifts the header
 * with elevation once the list leaves its top. Tapping a row goes through ItemPressed, which
 * refreshes that row and hands the index to the view model for navigation.
 */
using Android.App;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.ObsaBex;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.OtherComponents.ObsaBex;

namespace MelraTia.Droid.Activities
{
    [Preserve(AllMembers = true)]
    [Activity(Label = "CAProntoCreditsActivity", Theme = "@style/CAProntoThemeNoActionBar")]
    public class CAProntoCreditsActivity : CAProntoBaseActivity<CapCreditsViewModel>
    {
        /// <summary>
        /// List of loans; its adapter is replaced on every UpdateContent.
        /// </summary>
        RecyclerView _recyclerView;
        CreditsAdapter _adapter;
        ImageView _backIv;
        TextView _titleTv, _newCreditLabel, _creditListLabel, _infoTitle, _infoContent;
        /// <summary>
        /// Header card whose elevation follows the list's scroll position.
        /// </summary>
        CardView _header;

        /// <summary>
        /// Button area that opens the credit simulation; it is hidden when the view model disables
        /// simulation.
        /// </summary>
        LinearLayout _navigateToSimulation;

        /// <summary>
        /// CanScrollVertically(-1) is true when the list can still scroll up, that is, when it is
        /// not at its top.
        /// </summary>
        const int SCROLL_DIRECTION_UP = -1;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            // The layout must be in place before any FindViewById, so it is set before
            // base.OnCreate runs.
            SetContentView(Resource.Layout.cap_activity_credits);
            base.OnCreate(bundle);
        }

        public override void DefineViewComponents()
        {
            _backIv = FindViewById<ImageView>(Resource.Id.generic_back_iv);
            _titleTv = FindViewById<TextView>(Resource.Id.activity_cap_credits_title_tv);
            _recyclerView = FindViewById<RecyclerView>(Resource.Id.activity_cap_credits_list);
            _header = FindViewById<CardView>(Resource.Id.cap_header);
            _navigateToSimulation = FindViewById<LinearLayout>(Resource.Id.cap_creditPressed_btn);
            _newCreditLabel = FindViewById<TextView>(Resource.Id.cap_creditPressed_label);
            _creditListLabel = FindViewById<TextView>(Resource.Id.activity_cap_credits_creditList_label);
            _infoContent = FindViewById<TextView>(Resource.Id.cap_credits_layout_content);
            _infoTitle = FindViewById<TextView>(Resource.Id.cap_credits_layout_title);

            _backIv.Click += (sender, obj) => { GoBackPressed(); };
            // When simulation is disabled the button gets no click handler and is removed from
            // layout with Gone.
            if (ViewModel.IsSimulationEnabled)
                _navigateToSimulation.Click += (sender, obj) => { ViewModel.NavigateToCapSimulation(); };
            else
                _navigateToSimulation.Visibility = ViewStates.Gone;
            // API 23 is Marshmallow, when the view scroll-change listener arrived; the scroll listener serves only to
            // set elevation.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 23)
                _recyclerView.ScrollChange += RecyclerViewScrollChange;
            _titleTv.Text = ViewModel.Title;
            _newCreditLabel.Text = ViewModel.ButtonText;
            _creditListLabel.Text = ViewModel.SubtitleText;
            _infoContent.Text = ViewModel.InfoDescriptionText;
            _infoTitle.Text = ViewModel.InfoTitleText;
        }

        public void RecyclerViewScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            // At the top of the list the header is flat (0); once scrolled down it is raised to
            // 12.
            _header.Elevation = _recyclerView.CanScrollVertically(SCROLL_DIRECTION_UP)
                ? 12f : 0f;
        }

        public override void UpdateContent()
        {
            // A new adapter is made on each call, so ItemPressed always notifies the latest one.
            _adapter = new CreditsAdapter(this, ViewModel.Loans, ViewModel.DecriptionText, ViewModel.DebtText, ViewModel.DueDateAndValueText, ViewModel.SubtitleText);
            _recyclerView.SetAdapter(_adapter);
            // A vertical LinearLayoutManager lays the loans out as a single column.
            _recyclerView.SetLayoutManager(new LinearLayoutManager(this));
        }

        public void GoBackPressed()
        {
            ViewModel.NavigateBack();
        }


        /// <summary>
        /// The adapter is notified at position + 1 while the view model gets position unchanged:
        /// for position 0, adapter item 1 is refreshed and credit detail 0 is opened.
        /// </summary>
        public void ItemPressed(int position)
        {
            _adapter.NotifyItemChanged(position + 1);
            ViewModel.NavigateToCreditDetail(position);
        }
    }
}
