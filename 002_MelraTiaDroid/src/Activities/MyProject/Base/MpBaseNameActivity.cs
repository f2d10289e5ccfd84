/*
 * A name entry step. The continue button becomes green and clickable once the text is longer than
 * two characters, and pressing it passes the typed text to ViewModel.NavigateNext. The close
 * button and the back key both call NavigateBack. The title, description, button label and
 * placeholder all come from the view model.
 */
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.MyProject.Base;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;
using Android.Support.V4.Content;
using Android.Views;

namespace MelraTia.Droid.Activities.MyProject.Base
{
     [Activity(Label = "MpBaseNameActivity",
          Theme = "@style/MyProjectThemeNoActionBar")]
     public class MpBaseNameActivity<T> : MyProjectBaseActivity<T> where T : MpBaseNameViewModel, new ()
     {
          protected AppCompatEditText _editText;

          Button _continueButton;
          ImageButton _closeButton;

          protected override void OnCreate (Bundle savedInstanceState)
          {
               // AdjustResize makes the window shrink when the soft keyboard opens, which keeps
               // the edit text and button in view.
               Window.SetSoftInputMode (SoftInput.AdjustResize);
               SetContentView (Resource.Layout.my_project_name_edit_category);
               base.OnCreate (savedInstanceState);
          }

          protected override void OnResume ()
          {
               base.OnResume ();
          }

          public override void OnBackPressed ()
          {
               ViewModel.NavigateBack ();
          }


          public override void DefineViewComponents ()
          {
               _editText = FindViewById<AppCompatEditText> (Resource.Id.Mp_Portugal_Name_editText);
               _continueButton = FindViewById<Button> (Resource.Id.Continue_button);
               _closeButton = FindViewById<ImageButton> (Resource.Id.Mp_Name_Close_Button);
               _editText.TextChanged += (sender, e) => {
                    // The length is checked on every change: "ab" keeps the button grey and "abc"
                    // makes it green.
                    if (e.Text.Count () > 2) {
                         _continueButton.Clickable = true;
                         _continueButton.Background = ContextCompat.GetDrawable (this, Resource.Drawable.ButtonRoundedGreenFill);
                    } else {
                         _continueButton.Clickable = false;
                         _continueButton.Background = ContextCompat.GetDrawable (this, Resource.Drawable.ButtonRoundedGrayFill);
                    }
               };

               _closeButton.Click += (sender, args) =>
               {
                    ViewModel.NavigateBack();
               };

               _continueButton.Click += (sender, args) =>
               {
                    // The text is read when the button is clicked, not when it was validated.
                    ViewModel.NavigateNext(_editText.Text);
               };
               // Subscribing to Click makes the button clickable again, so it is switched off
               // after the subscription until the text is long enough.
               _continueButton.Clickable = false;


               _continueButton.Text = ViewModel.ButtonText;

               FindViewById<TextView>(Resource.Id.Mp_Portugal_Name_TextView).Text = ViewModel.Title.ToUpper();
               FindViewById<TextView>(Resource.Id.Mp_Portugal_Name_SubTitle_TextView).Text = ViewModel.DescriptionText;

               _editText.Hint = ViewModel.PlaceholderText;

          }

          public override void UpdateContent()
          {
          }
     }
}
