/*
 * Screen measurements taken from the display metrics of the activity that CrossCurrentActivity
 * currently tracks, so every call needs a current activity.
 */
using Android.Util;
using Plugin.CurrentActivity;

namespace MelraTia.Droid.Helpers
{
    public static class SizeHelper
    {
        public static float ScreenHeight() => CrossCurrentActivity.Current.Activity.Resources.DisplayMetrics.HeightPixels;

        public static float ScreenWidth() => CrossCurrentActivity.Current.Activity.Resources.DisplayMetrics.WidthPixels;

        public static float ToDpi(this float dps)
        {
            DisplayMetrics metrics = CrossCurrentActivity.Current.Activity.Resources.DisplayMetrics;
            // Density is the scale from dp to pixels: 16 dp at density 2.0 gives 32 px.
            return dps * metrics.Density;
        }

        public static float ToDpi(this int dps)
        {
            DisplayMetrics metrics = CrossCurrentActivity.Current.Activity.Resources.DisplayMetrics;
            return dps * metrics.Density;
        }

        // This value will return the ratio of your activity area.
        public static float ScreenRatio()
        {
            DisplayMetrics displayMetrics = CrossCurrentActivity.Current.Activity.Resources.DisplayMetrics;
            // The float cast avoids integer division: 1920 by 1080 gives about 1.78, not 1.
            return (float)(displayMetrics.HeightPixels) / (displayMetrics.WidthPixels);
        }
    }
}
