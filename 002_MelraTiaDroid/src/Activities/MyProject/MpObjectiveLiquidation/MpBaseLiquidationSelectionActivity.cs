/*
 * Generic screen where the user chooses between liquidating a goal totally or partially. It
 * inflates its layout, finds its views once in DefineViewComponents and copies the view model's
 * texts into them in SetupView. Each tap goes to a view model method: the info icon calls
 * ShowHelp, the two option rows call NavigateNextTotal and NavigateNextPartial, and both the close
 * button and system back call NavigateBack. The two subclasses shown have empty bodies and only
 * pick the view model, so the texts and targets change while the layout stays the same.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.Droid.Activities.Base;
using MelraTia.Core.ViewModels.MyProject.MpObjectiveLiquidation;
using Android.Views;

namespace MelraTia.Droid.Activities.MyProject.MpObjectiveLiquidation
{
    [Activity(Label = "MpBaseLiquidationSelectionActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpBaseLiquidationSelectionActivity<T> : MyProjectBaseActivity<T>
        where T : MpBaseLiquidationSelectionViewModel, new()
    {
        private ImageButton _closeButton;
        private TextView _goalName;
        private TextView _mpObjectiveLiquidateLabel;
        private ImageView _mpObjectiveLiquidateInfo;
        private TextView _mpObjectiveLiquidateDescription;
        private LinearLayout _mpObjectiveLiquidateTotalLayout;
        private LinearLayout _mpObjectiveLiquidatePartialLayout;
        private TextView _mpObjectiveLiquidateTotalText;
        private TextView _mpObjectiveLiquidateParcialText;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate, so the views exist from the moment the base
            // starts its own work.
            SetContentView(Resource.Layout.MpBaseLiquidationSelectionActivity);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _closeButton = FindViewById<ImageButton>(Resource.Id.close_button);
            _goalName = FindViewById<TextView>(Resource.Id.goal_name_text);
            _mpObjectiveLiquidateLabel = FindViewById<TextView>(Resource.Id.mp_objective_liquidate_label);
            _mpObjectiveLiquidateInfo = FindViewById<ImageView>(Resource.Id.mp_objective_liquidate_info);
            _mpObjectiveLiquidateDescription = FindViewById<TextView>(Resource.Id.mp_objective_liquidate_description);
            _mpObjectiveLiquidateTotalLayout = FindViewById<LinearLayout>(Resource.Id.mp_objective_liquidate_total_layout);
            _mpObjectiveLiquidatePartialLayout = FindViewById<LinearLayout>(Resource.Id.mp_objective_liquidate_partial_layout);
            _mpObjectiveLiquidateTotalText = FindViewById<TextView>(Resource.Id.mp_objective_liquidate_total_text);
            _mpObjectiveLiquidateParcialText = FindViewById<TextView>(Resource.Id.mp_objective_liquidate_partial_text);

            // The info icon is the only view that reaches ShowHelp.
            _mpObjectiveLiquidateInfo.Click += delegate
            {
                ViewModel.ShowHelp();
            };

            SetupView();
        }

        /// <summary>
        /// Left empty because SetupView writes the texts once, when the views are defined, so later
        /// content updates change nothing on this screen.
        /// </summary>
        public override void UpdateContent()
        {
        }

        void SetupView()
        {
            _goalName.Text = ViewModel.GoalName;
            _mpObjectiveLiquidateLabel.Text = ViewModel.SubtitleText;
            _mpObjectiveLiquidateDescription.Text = ViewModel.DescriptionText;
            _mpObjectiveLiquidateTotalText.Text = ViewModel.LiquidateTotalButtonText;
            _mpObjectiveLiquidateParcialText.Text = ViewModel.LiquidatePartialButtonText;

            _closeButton.Click += CloseButtonOnClick;
            _mpObjectiveLiquidateTotalLayout.Click += MpObjectiveLiquidateTotalLayoutOnClick;
            _mpObjectiveLiquidatePartialLayout.Click += MpObjectiveLiquidatePartialLayoutOnClick;
        }

        void CloseButtonOnClick(object sender, EventArgs e)
        {
            ViewModel.NavigateBack();
        }

        void MpObjectiveLiquidateTotalLayoutOnClick(object sender, EventArgs e)
        {
            ViewModel.NavigateNextTotal();
        }

        void MpObjectiveLiquidatePartialLayoutOnClick(object sender, EventArgs e)
        {
            ViewModel.NavigateNextPartial();
        }

        /// <summary>
        /// Replaces the default back behaviour without calling base, so system back never finishes
        /// the activity directly and takes the same NavigateBack path as the close button.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }
    }
}
