/*
 * Three background states, Disabled, Highlighted and Validated, so code can pick a background by
 * state.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.View;
using Android.Views;
using Android.Views.Animations;

namespace MelraTia.Droid.Utils
{
    internal enum BackgroundResouceType
    {
        Disabled,
        Highlighted,
        Validated
    }
}
