/*
 * Management-completion screen for the cached goal. All setup happens once in
 * DefineViewComponents. It tries to show the selected photo as the background, wires the formalize
 * and back buttons, and fills in the goal name, category icon, title and description. Goal data
 * comes from EvreTor.Instance.GoalCache, while the texts and navigation come from the view model.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using AlriTo.Core.ViewModel;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.MpComplete;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Extensions;
using MelraTia.Droid.OtherComponents.MyProject.Helpers;
using MelraTia.App;

namespace MelraTia.Droid.Activities.MyProject.MpManagementComplete
{
    [Activity(Label = "MpManagementCompleteActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpManagementCompleteActivity : MyProjectBaseActivity<MpManagementCompleteViewModel>
    {
        private Button _formalizeButton;
        private TextView _goalName;
        private ImageView _categoryImage;
        private ImageView _backgroundLayout;
        private ImageView _shadowView;
        private ImageButton _backButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.ManagementComplete);

            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// The hardware back key and the on-screen back button both go through NavigateBack.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        public override void DefineViewComponents()
        {
            _formalizeButton = FindViewById<Button>(Resource.Id.completeManagement_formalize_button);
            _backButton = FindViewById<ImageButton>(Resource.Id.mpTransfer_confirmation_back);
            _goalName = FindViewById<TextView>(Resource.Id.mpTransfer_confirmation_goalName);
            _categoryImage = FindViewById<ImageView>(Resource.Id.mpTransfer_confirmation_originCategoryImage);
            _backgroundLayout = FindViewById<ImageView>(Resource.Id.mp_photo_background);
            _shadowView = FindViewById<ImageView>(Resource.Id.mp_photo_shadow);
            // The shadow over the photo is made visible only when TrySetImage reports that an
            // image was set; otherwise it keeps its layout visibility.
            if (_backgroundLayout.TrySetImage(ViewModel.SelectedImage))
            {
                _shadowView.Visibility = ViewStates.Visible;
            }

            SetupView();
        }

        /// <summary>
        /// Empty: the views are filled once in SetupView and are not refreshed on later updates.
        /// </summary>
        public override void UpdateContent()
        {
        }

        private void SetupView()
        {
            _formalizeButton.Click += (object sender, System.EventArgs args) =>
            {
                ViewModel.NavigateNext();
            };
            _formalizeButton.Text = ViewModel.CompleteButton.ToUpper();
            _backButton.Click += (object sender, System.EventArgs args) =>
            {
                ViewModel.NavigateBack();
            };
            // Reads GoalCache.Goal directly, so the cache must hold a goal before this screen is
            // built, since its Name is read without a null check.
            var goalType = MpObjectiveCategoryHelper.GetCategoryType(EvreTor.Instance.GoalCache.Goal);
            _categoryImage.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(
                            this, MyProjectHelper.GetCategoryImageColored(goalType)));
            _goalName.Text = EvreTor.Instance.GoalCache.Goal.Name;
            FindViewById<TextView>(Resource.Id.complete_management_subtitle).Text = ViewModel.CompleteTitle;
            FindViewById<TextView>(Resource.Id.complete_management_text).Text = ViewModel.CompleteDescription;
        }
    }
}
