/*
 * Presents a credit summary list with title texts and one button that hands navigation to
 * NavigateFromCreditCompletion. DefineViewComponents finds the views and runs SetResources for
 * one-time texts and the list's layout manager, then wires the button. UpdateContent fills the
 * list and the button title from the ViewModel.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.Core.ViewModels.ObsaBex;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.OtherComponents.ObsaBex;
using Java.Lang;
using Android.Support.V7.Widget;

namespace MelraTia.Droid.Activities.ObsaBex
{
    [Activity(Label = "ObsaBexCreditCompleteActivity", Theme = "@style/ObsaBexThemeNoActionBar")]
	public class ObsaBexCreditCompleteActivity : CAProntoBaseActivity<CapCreditCompleteViewModel>
    {
        TextView _creditCompleteTitle;
        TextView _creditCompleteSubtitle;

        TextView _topTextLabel;
        TextView _bottomTextLabel;

        Button _completeButton;

        RecyclerView _recyclerView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_cap_solicitar_credito_completo);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _creditCompleteTitle = FindViewById<TextView>(Resource.Id.capTitleTextView);
            _creditCompleteSubtitle = FindViewById<TextView>(Resource.Id.capSubTitleTextView);

            _completeButton = FindViewById<Button>(Resource.Id.completeButton);
            _topTextLabel = FindViewById<TextView>(Resource.Id.creditCompleteTopTextLabel);
            _bottomTextLabel = FindViewById<TextView>(Resource.Id.creditCompleteBottomTextLabel);

            _recyclerView = FindViewById<RecyclerView>(Resource.Id.capBaseRecycleView);

            // SetResources must follow the lookups because it writes to the found views and
            // installs the layout manager the adapter set in UpdateContent relies on.
            SetResources();

            _completeButton.Click += CompleteButtonClick;
        }

        void CompleteButtonClick(object sender, EventArgs e)
        {
            ViewModel.NavigateFromCreditCompletion();
        }



        public override void UpdateContent()
        {
            // A null list leaves whatever adapter the RecyclerView already has; a non-null list
            // gets a fresh CreditCompleteAdapter on every call.
            if (ViewModel.CreditSummaryList != null)
            {
                _recyclerView.SetAdapter(new CreditCompleteAdapter(this, ViewModel.CreditSummaryList));
            }

            _completeButton.Text = ViewModel.CreditCompleteCreditButtonTitle;

        }

        void SetResources()
        {
            _creditCompleteTitle.Text = ViewModel.CreditCompleteTitle;
            // Append adds to any text the layout already gives the subtitle rather than replacing
            // it.
            _creditCompleteSubtitle.Append(ViewModel.CreditCompleteSubtitle);

            // Both labels go through JustifyText before any text is set, and only the top label
            // receives text here.
            HtmlHelper.JustifyText(_topTextLabel);
            HtmlHelper.JustifyText(_bottomTextLabel);

            _topTextLabel.Text = ViewModel.CreditCompleteRevokeLabel;

            _recyclerView.SetLayoutManager(new LinearLayoutManager(this));

        }
    }
}
