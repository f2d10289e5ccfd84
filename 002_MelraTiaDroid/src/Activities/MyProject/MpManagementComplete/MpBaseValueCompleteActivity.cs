/*
 * Generic completion screen for view models derived from MpBaseValueCompleteViewModel. It shows
 * the completion title, the amount string, the current goal's name and a colored category icon.
 * The rescued-amount subtitle appears only when the app-wide liquidation-close flag is true. Each
 * time the activity resumes, it asks the view model to navigate next.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.MpComplete;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Extensions;
using MelraTia.Droid.OtherComponents.MyProject.Helpers;
using MelraTia.App;

namespace MelraTia.Droid.Activities.MyProject.MpManagementComplete
{
    [Activity(Label = "MpBaseValueCompleteActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpBaseValueCompleteActivity<T> : MyProjectBaseActivity<T> where T : MpBaseValueCompleteViewModel, new()
    {
        private TextView _defineObjectiveText;
        private TextView _defineObjectiveAmount;
        private TextView _goalName;
        private ImageView _categoryImage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetSoftInputMode(SoftInput.AdjustResize);

            SetContentView(Resource.Layout.ReinforceObjectiveComplete);

            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Runs on every resume, not only the first, so coming back to this screen triggers
        /// NavigateNext again.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            ViewModel.NavigateNext();
        }

        public override void DefineViewComponents()
        {
            _defineObjectiveText = FindViewById<TextView>(Resource.Id.reinforceComplete_subtitle);
            _defineObjectiveAmount = FindViewById<TextView>(Resource.Id.reinforceComplete_amount);
            _goalName = FindViewById<TextView>(Resource.Id.mpTransfer_confirmation_goalName);
            _categoryImage = FindViewById<ImageView>(Resource.Id.mpTransfer_confirmation_originCategoryImage);
        }

        public override void UpdateContent()
        {
            _defineObjectiveText.Text = ViewModel.CompleteTitle;
            _defineObjectiveAmount.Text = ViewModel.ReinforcementAmountString;
            // A missing goal shows an empty name instead of null.
            _goalName.Text = ViewModel.CurrentGoal?.Name ?? "";
            SetCategory(ViewModel.CurrentGoal, this, _categoryImage);

            // Only an explicit true shows the subtitle; otherwise it keeps the visibility the
            // layout gives it.
            if (EvreTor.Instance.CurrentLiquidationCloseGoal == true)
            {
                FindViewById<TextView>(Resource.Id.completeManagement_rescued_amount_subtitle).Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Maps the goal to a category type and loads that type's colored drawable, resolved
        /// against this activity.
        /// </summary>
        private void SetCategory(meltania.Proxies.MyProject.GoalDto goalDto, Context context, ImageView categoryImage)
        {
            var type = MpObjectiveCategoryHelper.GetCategoryType(goalDto);

            categoryImage.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(
                this, MyProjectHelper.GetCategoryImageColored(type)
            ));
        }
    }
}
