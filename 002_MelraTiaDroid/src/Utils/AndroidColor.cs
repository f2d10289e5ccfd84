/*
 * Extension helpers that turn a view-model colour into an Android Color and paint a colour onto a
 * view's background shape.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using DorroVan;
using Color = Android.Graphics.Color;

namespace MelraTia.Droid.Utils
{
    public static class AndroidColor
    {
        public static Color GetColorFromComponentColor(this VMColor color)
        {
            // The four channels are passed in alpha, red, green, blue order, the order Color.Argb
            // expects.
            return Color.Argb(color.A, color.R, color.G, color.B);
        }

        public static void ApplyColorToViewShape(this View drawable, Color color)
        {
            Drawable shapeDrawable = drawable.Background;          
            // A background that is neither a ShapeDrawable nor a GradientDrawable, or a null
            // background, is left unchanged.
            if (shapeDrawable is ShapeDrawable)
            {
                ((ShapeDrawable)shapeDrawable).Paint.Color = color;
            }
            else if (shapeDrawable is GradientDrawable)
            {
                ((GradientDrawable)shapeDrawable).SetColor(color);
            }
        }             
    }
}
