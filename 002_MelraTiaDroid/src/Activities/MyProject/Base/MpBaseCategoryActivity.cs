/*
 * A category picker screen for the current goal. The layout is set before base creation. The goal
 * name comes from the shared EvreTor goal cache rather than from the view model. The list is
 * filled by an MpCategoryListAdapter built over the view model.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.OtherComponents.MyProject.Adapters;

namespace MelraTia.Droid.Activities.MyProject.Base
{
     [Activity(Label = "MpBaseCategoryActivity",
          Theme = "@style/MyProjectThemeNoActionBar")]
     public class MpBaseCategoryActivity<T> : MyProjectBaseActivity<T> where T : MpBaseCategoryViewModel, new ()
     {
          ListView _categoryListView;
          TextView _titleText;
          TextView _categorySubtitle;
          TextView _categoryClassification;
          ImageButton _backButton;

          protected override void OnCreate (Bundle savedInstanceState)
          {
               SetContentView (Resource.Layout.my_project_select_category);
               base.OnCreate (savedInstanceState);
          }

          /// <summary>
          /// Back presses go to the view model, and the base back handling is not called.
          /// </summary>
          public override void OnBackPressed ()
          {
               ViewModel.NavigateBack ();
          }

          public override void DefineViewComponents ()
          {
               _categoryListView = FindViewById<ListView> (Resource.Id.MyProject_ListView);
               _titleText = FindViewById<TextView> (Resource.Id.MYProject_Category);
               _categorySubtitle = FindViewById<TextView> (Resource.Id.MYProject_CategorySubtitle);
               _categoryClassification = FindViewById<TextView> (Resource.Id.MYProject_CategoryType);
               _backButton = FindViewById<ImageButton> (Resource.Id.MyProject_CloseButton);
               SetupView ();
          }

          private void SetupView ()
          {
               _backButton.Click += (sender, args) => ViewModel.NavigateBack();

               _titleText.Text = EvreTor.Instance.GoalCache.Goal.Name;
               // The subtitle is shown in upper case, whatever case the view model gives.
               _categorySubtitle.Text = ViewModel.SubtitleText.ToUpper();
               _categoryClassification.Text = ViewModel.DescriptionText;
               _categoryListView.Adapter = new MpCategoryListAdapter(this, ViewModel);
          }

          public override void UpdateContent()
          {
          }

          protected override void OnResume()
          {
               base.OnResume();
               // A new adapter is built on every resume, which replaces the one from SetupView, so
               // the list is rebuilt from the view model each time the screen comes back to the
               // foreground.
               _categoryListView.Adapter = new MpCategoryListAdapter(this, ViewModel);
          }
     }
}
