/*
 * Wraps a string in a SpannableString with a single bold span covering it from the first character
 * to the last.
 */
using Android.Content.Res;
using Android.Text;
using Android.Text.Style;

namespace MelraTia.Droid.Helpers
{
    public static class SpannableStringHelper
    {
        public static SpannableString SetLabelAsBold(this string label) 
        {
            SpannableString labelString = new SpannableString(label);
            labelString.SetSpan(new StyleSpan(Android.Graphics.TypefaceStyle.Bold), 0, labelString.Length(), 0);
            return labelString;
        }
    }
}
