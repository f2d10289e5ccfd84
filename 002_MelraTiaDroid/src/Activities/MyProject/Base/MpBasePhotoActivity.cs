/*
 * An optional photo step. The upload frame or the change-picture area starts the view model's
 * async PickPhoto. When the view model raises PhotoChanged, or when UpdateContent runs, the bytes
 * in SelectedImage are decoded into a drawable. SetPhoto then swaps the layout from the upload
 * state to the photo state. Before a photo is chosen only the skip button frame is visible. After
 * one is chosen the continue frame replaces it, and its label changes from SkipButtonText to
 * ContinueButtonText. Both buttons call NavigateNext, so the flow goes on with or without a photo.
 */
using System;
using System.Diagnostics;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.ViewModels.MyProject.MpPhoto;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Extensions;

namespace MelraTia.Droid.Activities.MyProject.Base
{
    [Activity(Label = "MpBasePhotoActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpBasePhotoActivity<T> : MyProjectBaseActivity<T> where T : MpBasePhotoViewModel, new()
    {
        ImageButton _backButton;
        TextView _categoryTitle;
        ImageView _picture;
        FrameLayout _uploadImageFrame;
        LinearLayout _changePictureLayout;
        LinearLayout _notNowButtonLayout;
        LinearLayout _continueButtonLayout;
        Button _notNowButton;
        Button _continueButton;
        TextView _photoTitle;
        TextView _photoSubtitle;
        TextView _photoImageText;
        TextView _changePictureText;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(Resource.Layout.my_project_portugal_photo);
            base.OnCreate(savedInstanceState);
        }

        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<ImageButton>(Resource.Id.MyProject_CloseButton);
            _categoryTitle = FindViewById<TextView>(Resource.Id.MYProject_Category);
            _picture = FindViewById<ImageView>(Resource.Id.Mp_Portugal_Photo_ImageView);
            _uploadImageFrame = FindViewById<FrameLayout>(Resource.Id.Mp_Portugal_Photo_UploadImage_Frame);
            _changePictureLayout = FindViewById<LinearLayout>(Resource.Id.Mp_Portugal_Image_ChangePictureLayout);
            _notNowButtonLayout = FindViewById<LinearLayout>(Resource.Id.Outstanding_contacts_RequestButton_Frame2);
            _continueButtonLayout = FindViewById<LinearLayout>(Resource.Id.Continue_Button_Frame);
            _notNowButton = FindViewById<Button>(Resource.Id.Outstanding_contacts_Confirm_button);
            _continueButton = FindViewById<Button>(Resource.Id.Continue_button);
            _photoTitle = FindViewById<TextView>(Resource.Id.Mp_Portugal_Image_Title);
            _photoSubtitle = FindViewById<TextView>(Resource.Id.Mp_Portugal_Image_Subtitle);
            _photoImageText = FindViewById<TextView>(Resource.Id.Mp_Portugal_Image_Description);
            _changePictureText = FindViewById<TextView>(Resource.Id.Mp_Portugal_Image_Description2);

            SetupView();
        }

        public override void UpdateContent()
        {
            // Applies an image that is already selected, so a photo chosen earlier shows up again
            // when the content is refreshed.
            TryUpdatePhoto();
        }

        void SetupView()
        {
            _photoTitle.Text = ViewModel.SubtitleText.ToUpper();
            _photoSubtitle.Text = ViewModel.DescriptionText;
            _photoImageText.Text = ViewModel.HintText;
            _changePictureText.Text = ViewModel.ChangePhotoText;

            _categoryTitle.Text = EvreTor.Instance.GoalCache.Goal.Name;

            _backButton.Click += (sender, args) =>
            {
                ViewModel.NavigateBack();
            };

            _notNowButton.Click += (sender, args) =>
            {
                ViewModel.NavigateNext();
            };
            _notNowButton.Text = ViewModel.SkipButtonText;

            _continueButton.Click += (sender, args) =>
            {
                ViewModel.NavigateNext();
            };
            // The continue button starts with the skip label, and SetPhoto gives it its own label
            // once a photo is shown.
            _continueButton.Text = ViewModel.SkipButtonText;

            _changePictureLayout.Clickable = true;
            _changePictureLayout.Click += async (sender, args) =>
            {
                await ViewModel.PickPhoto();
            };

            _uploadImageFrame.Click += async (sender, args) =>
            {
                await ViewModel.PickPhoto();
            };
            // From here on, any photo the view model picks is pushed to the screen through
            // ViewModel_PhotoChanged.
            ViewModel.PhotoChanged += ViewModel_PhotoChanged;
        }

        void ViewModel_PhotoChanged(object sender, EventArgs e)
        {
            TryUpdatePhoto();
        }

        void TryUpdatePhoto()
        {
            try
            {
                // Without image bytes the screen stays in its upload state.
                if (ViewModel.SelectedImage == null)
                    return;

                // The stream is only needed for decoding and is disposed once the drawable has
                // been built.
                using (var stream = new MemoryStream(ViewModel.SelectedImage))
                {
                    var selectedPhotoBitmap = Android.Graphics.Drawables.Drawable.CreateFromStream
                        (stream, null);
                    // If the bytes do not decode into a drawable, the screen is left unchanged.
                    if (selectedPhotoBitmap == null)
                    {
                        return;
                    }

                    SetPhoto(selectedPhotoBitmap);
                }
            }
            catch (Exception e)
            {

                // Any failure while decoding or showing the image is written to debug output, and
                // the current layout is kept.
                Debug.WriteLine(e);
            }
        }

        /// <summary>
        /// This is the only place that moves the screen from the upload state to the photo state.
        /// </summary>
        void SetPhoto(Android.Graphics.Drawables.Drawable photoDrawable)
        {
            _picture.SetImageDrawable(photoDrawable);

            _picture.Visibility = ViewStates.Visible;
            _uploadImageFrame.Visibility = ViewStates.Gone;
            _changePictureLayout.Visibility = ViewStates.Visible;
            _notNowButtonLayout.Visibility = ViewStates.Gone;
            _continueButtonLayout.Visibility = ViewStates.Visible;
            _continueButton.Text = ViewModel.ContinueButtonText;
        }
    }
}
