/*
 * Shows the splash image full screen during start-up, and NoHistory keeps it off the back stack.
 * DefineViewComponents scales the image so it covers the area below the status bar and sets its
 * bottom edge at the bottom of that area.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using FFImageLoading;
using Activity = Android.App.Activity;

namespace MelraTia.Droid.Activities {
    [Activity(Theme = "@style/ParticularesThemeNoActionBar", NoHistory = true)]
    public class SplashScreenActivity : BaseViewModelActivity<SplashScreenViewModel> {

        protected override void OnCreate(Bundle bundle)
        {

            RequestWindowFeature(WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.activity_splashscreen);

            base.OnCreate(bundle);
        }

        private float GetStatusBarHeight()
        {
            // Looks up the platform status bar height and returns 0 when that resource does not
            // exist.
            int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");

            return resourceId > 0 ? Resources.GetDimensionPixelSize(resourceId) : 0;
        }

        public override void DefineViewComponents()
        {
            var splachImageView = FindViewById<ImageView>(Resource.Id.splachImageView);


            Bitmap bitmap = BitmapFactory.DecodeResource(Resources, Resource.Drawable.splash);

            var imageWidth = bitmap.Width;
            var imageHeight = bitmap.Height;

            var screenWidth = Resources.DisplayMetrics.WidthPixels;
            var screenHeight =  Resources.DisplayMetrics.HeightPixels - GetStatusBarHeight();


            var aspectRatioImage = imageWidth / (float)imageHeight;
            var aspectRatioScreen = screenWidth / (float)screenHeight;

            // Scales by width when the image is relatively taller than the screen, otherwise by
            // height, so the image always covers the area. Example: for a 1080x1920 image on a
            // 1080x1856 area, 0.5625/0.5819 < 1, so the scale is 1.0.
            var scale = aspectRatioImage / aspectRatioScreen < 1
                ? screenWidth / (float)imageWidth
                : screenHeight / (float)imageHeight;

            // The offset puts the image's bottom at the area's bottom. In that example, 1856 -
            // 1920 = -64 moves the image up, so its top is cropped.
            var statusHeight = screenHeight - imageHeight * scale;
            Matrix matrix = new Matrix();

            matrix.Reset();
            matrix.PostScale(scale, scale);
            matrix.PostTranslate(0, statusHeight);

            splachImageView.ImageMatrix = matrix;

        }

        public override void UpdateContent()
        {
        }

        public override void BindClicks()
        {
        }
    }
}
