/*
 * Turns a drawable resource into an Android Bitmap. Bitmap drawables hand back their own bitmap,
 * and vector drawables of either the framework or support-library kind are drawn at their
 * intrinsic size onto a fresh ARGB_8888 canvas. Any other drawable kind raises an exception, so
 * callers must pass bitmap or vector resources.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.Graphics.Drawable;
using Android.Support.V4.Content;

namespace MelraTia.Droid.Utils
{
    public static class ResourceUtils
    {
        private static Bitmap GetBitmap(VectorDrawable vectorDrawable)
        {
            // The bounds cover the whole canvas so the vector fills the bitmap. For example, a
            // vector with a 48x48 intrinsic size renders into a 48x48 bitmap.
            var bitmap = Bitmap.CreateBitmap(vectorDrawable.IntrinsicWidth, vectorDrawable.IntrinsicHeight, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            vectorDrawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            vectorDrawable.Draw(canvas);
            return bitmap;
        }

        private static Bitmap GetBitmap(VectorDrawableCompat vectorDrawable)
        {
            var bitmap = Bitmap.CreateBitmap(vectorDrawable.IntrinsicWidth, vectorDrawable.IntrinsicHeight, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            vectorDrawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            vectorDrawable.Draw(canvas);
            return bitmap;
        }

        public static Bitmap GetBitmap(Context context, int drawableResId)
        {
            var drawable = ContextCompat.GetDrawable(context, drawableResId);

            if (drawable is BitmapDrawable bitmap)
                return bitmap.Bitmap;

            // ContextCompat may return the support-library compat vector class, which is a
            // separate type from the framework VectorDrawable, so both types are checked.
            if (drawable is VectorDrawableCompat vectorDrawableCompat)
                return GetBitmap(vectorDrawableCompat);

            if (drawable is VectorDrawable vectorDrawable)
                return GetBitmap(vectorDrawable);

            throw new Exception("Unsupported drawable type");
        }
    }    
}
