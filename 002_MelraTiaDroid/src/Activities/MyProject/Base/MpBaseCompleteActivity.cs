/*
 * A completion screen for goal creation. It shows the goal's name and the coloured icon for its
 * category, shows the selected image as the background with a shadow, and hides the subtitle, the
 * confirm button and the close button. At the end of setup it calls ViewModel.NavigateNext at
 * once, so moving on does not wait for any user input.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.MyProject.Base;
using MelraTia.Droid.Activities.Base;
using Android.Widget;
using meltania.Proxies.MyProject;
using MelraTia.Core.Utils;
using MelraTia.App;
using MelraTia.Droid.OtherComponents.MyProject.Helpers;
using Android.Support.V4.Content;
using MelraTia.Droid.Extensions;

namespace MelraTia.Droid.Activities.MyProject.Base
{
     [Activity(Label = "MpBaseCompleteActivity",
          Theme = "@style/MyProjectThemeNoActionBar")]
     public class MpBaseCompleteActivity<T> : MyProjectBaseActivity<T> where T : MpBaseCompleteViewModel, new ()
     {

          TextView _goalName;
          ImageView _categoryImage;
          ImageView _backgroundLayout;
          ImageView _shadowView;


          protected override void OnCreate (Bundle savedInstanceState)
          {
               SetContentView (Resource.Layout.my_project_complete_creation);
               base.OnCreate (savedInstanceState);
          }

          public override void DefineViewComponents()
          {
               _goalName = FindViewById<TextView>(Resource.Id.Mp_Complete_category);
               _categoryImage = FindViewById<ImageView>(Resource.Id.Mp_Complete_icon);
               _backgroundLayout = FindViewById<ImageView>(Resource.Id.Mp_Complete_BackgroundView);
               _shadowView = FindViewById<ImageView>(Resource.Id.Mp_Category_shadow);

               // The shadow is shown only when TrySetImage reports that the selected image was
               // applied. Otherwise it keeps the visibility set in the layout.
               if (_backgroundLayout.TrySetImage(ViewModel.SelectedImage))
               {
                    _shadowView.Visibility = Android.Views.ViewStates.Visible;
               }
               DisableViews ();
               SetupView ();
          }

          public override void UpdateContent ()
          {
          }

          private void SetupView()
          {
               // The category is worked out from the cached goal, and that category picks the
               // coloured icon drawable.
               CategoryType type = MpObjectiveCategoryHelper.GetCategoryType(EvreTor.Instance.GoalCache.Goal);
               _categoryImage.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(this, MyProjectHelper.GetCategoryImageColored(type)));
               _goalName.Text = EvreTor.Instance.GoalCache.Goal.Name;
               FindViewById<TextView>(Resource.Id.Login_Personalarea_welcome_label).Text = ViewModel.CompleteTitle;
               // Navigation starts here, inside DefineViewComponents, once the title and icon are
               // set.
               ViewModel.NavigateNext();
          }

          private void DisableViews()
          {
               FindViewById<TextView>(Resource.Id.Login_Personalarea_subtitle_label).Visibility = Android.Views.ViewStates.Invisible;
               FindViewById<Button>(Resource.Id.Outstanding_contacts_Confirm_button).Visibility = Android.Views.ViewStates.Invisible;
               FindViewById<ImageButton> (Resource.Id.MyProject_CloseButton).Visibility = Android.Views.ViewStates.Invisible;
          }
     }
}
