/*
 * Confirmation screen for a transfer between two goals. DefineViewComponents looks up the views,
 * sets the button text, and wires back and continue to the view model's NavigateBack and
 * NavigateNext. UpdateContent fills in the texts. It also shows the goal names and category icons,
 * but only when both the origin and target goals exist.
 */
using Android.App;
using Android.OS;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.MyProject.MpTransfer;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.OtherComponents.MyProject.Helpers;
using Android.Widget;
using MelraTia.Core.Utils;
using System;
using meltania.Proxies.MyProject;
using Android.Content;
using Android.Support.V4.Content;

namespace MelraTia.Droid.Activities.MyProject.MpTransfer
{
    [Activity(Label = "MpTransferConfirmationActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpTransferConfirmationActivity : MyProjectBaseActivity<MpTransferConfirmationViewModel>
    {
        private ImageButton _back;
        private TextView _goalName;
        private TextView _title;
        private TextView _transferLabel;
        private TextView _euroLabel;
        private TextView _transferAmount;
        private ImageView _originCategoryImage;
        private ImageView _targetCategoryImage;
        private Button _continueButton;
        private TextView _originGoalName;
        private TextView _targetGoalName;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.TransferConfirmation);

            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Runs once, and the button text set here is not refreshed by UpdateContent.
        /// </summary>
        public override void DefineViewComponents()
        {
            _back = FindViewById<ImageButton>(Resource.Id.mpTransfer_confirmation_back);
            _goalName = FindViewById<TextView>(Resource.Id.mpTransfer_confirmation_goalName);

            _title = FindViewById<TextView>(Resource.Id.mpTransfer_confirmation_title);
            _transferLabel = FindViewById<TextView>(Resource.Id.mpTransfer_confirmation_transferLabel);
            _euroLabel = FindViewById<TextView>(Resource.Id.mpTransfer_confirmation_euroLabel);
            _transferAmount = FindViewById<TextView>(Resource.Id.mpTransfer_confirmation_transferAmount);
            _originGoalName = FindViewById<TextView>(Resource.Id.mpTransfer_confirmation_originCategoryNameText);
            _targetGoalName = FindViewById<TextView>(Resource.Id.mpTransfer_confirmation_targetCategoryNameText);
            _originCategoryImage = FindViewById<ImageView>(Resource.Id.mpTransfer_confirmation_originCategoryImage);
            _targetCategoryImage = FindViewById<ImageView>(Resource.Id.mpTransfer_confirmation_targetCategoryImage);
            _continueButton = FindViewById<Button>(Resource.Id.mpTransfer_confirmation_button);

            _back.Click += (object sender, EventArgs args) =>
            {
                ViewModel.NavigateBack();
            };
            _continueButton.Click += (object sender, EventArgs args) =>
            {
                 ViewModel.NavigateNext();
            };

            _continueButton.Text = ViewModel.ButtonText;
        }

        public override void UpdateContent()
        {
            // Null-conditional: with no origin goal this assigns null instead of throwing.
            _goalName.Text = ViewModel.OriginGoal?.Name;
            _title.Text = ViewModel.SubtitleText;
            _transferLabel.Text = ViewModel.DescriptionText;
            _euroLabel.Text = ViewModel.Currency;
            _transferAmount.Text = ViewModel.TransferAmountText;

            // The names and icons need both goals. If either is missing, those four views keep
            // whatever they showed before, while the texts above are still updated.
            if (ViewModel.OriginGoal == null || ViewModel.TargetGoal == null)
            {
                return;
            }
            _originGoalName.Text = ViewModel.OriginGoal.Name;
            _targetGoalName.Text = ViewModel.TargetGoal.Name;

            SetCategory(ViewModel.OriginGoal, this, _originCategoryImage);
            SetCategory(ViewModel.TargetGoal, this, _targetCategoryImage);
        }

        /// <summary>
        /// Finds the goal's category type through the helper and shows its colored drawable, loaded
        /// with this activity as the context.
        /// </summary>
        private void SetCategory(GoalDto goalDto, Context context, ImageView categoryImage)
        {
            var type = MpObjectiveCategoryHelper.GetCategoryType(goalDto);

            categoryImage.SetImageDrawable(ContextCompat.GetDrawable(
                this, MyProjectHelper.GetCategoryImageColored(type)
            ));
        }
    }
}
