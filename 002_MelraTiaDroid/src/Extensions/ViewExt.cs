/*
 * Small view helpers: TrySetImage decodes a byte array into a drawable and reports success instead
 * of throwing, and the SetText and SetHint overloads find a TextView subtype by id under an
 * activity or view and assign its text or hint.
 */
using System;
using Debug = System.Diagnostics.Debug;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;

namespace MelraTia.Droid.Extensions
{
    public static class ViewExt
    {
        /// <summary>
        /// Returns false for a null array, for bytes that do not decode to a drawable, or for any
        /// exception, which is written to the debug output; the memory stream is disposed either
        /// way.
        /// </summary>
        public static bool TrySetImage(this ImageView target, byte[] image)
        {
            try
            {
                if (image == null)
                {
                    return false;
                }

                using (System.IO.Stream imageStream = new System.IO.MemoryStream(image))
                {
                    var drawable = Drawable.CreateFromStream(imageStream, null);
                    if (drawable == null)
                    {
                        return false;
                    }
                    target.SetImageDrawable(drawable);
                    return true;
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
                return false;
            }
        }

        /// <summary>
        /// The id must name a view of type T in the activity's layout, or the property assignment
        /// fails.
        /// </summary>
        public static void SetText<T>(this Activity activity, int id, string text) where T : TextView
        {
            activity.FindViewById<T>(id).Text = text;
        }

        public static void SetText<T>(this Android.Views.View view, int id, string text) where T : TextView
        {
            view.FindViewById<T>(id).Text = text;
        }

        public static void SetHint<T>(this Activity activity, int id, string text) where T : TextView
        {
            activity.FindViewById<T>(id).Hint = text;
        }

        public static void SetHint<T>(this Android.Views.View view, int id, string text) where T : TextView
        {
            view.FindViewById<T>(id).Hint = text;
        }
    }
}
