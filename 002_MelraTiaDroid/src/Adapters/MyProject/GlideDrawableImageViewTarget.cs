/*
 * Glide image-view target that shows animated GIF results with a chosen loop count. A resource
 * that is not a GifDrawable is ignored and leaves the view unchanged.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide.Load;
using Com.Bumptech.Glide.Request;
using Java.Lang;

namespace MelraTia.Droid.Adapters.MyProject
{
    public class GlideDrawableImageViewTarget : Com.Bumptech.Glide.Request.Target.ImageViewTarget
    {
        /// <summary>
        /// Defaults to -1, which Glide's GifDrawable treats as looping forever.
        /// </summary>
        int mLoopCount = -1;

        public GlideDrawableImageViewTarget(ImageView view, int loopCount = -1) : base(view)
        {
            mLoopCount = loopCount;
        }

        protected override void SetResource(Object p0)
        {
            if (p0 is Com.Bumptech.Glide.Load.Resource.Gif.GifDrawable gifDrawable)
            {
                gifDrawable.SetLoopCount(mLoopCount);
                (View as ImageView)?.SetImageDrawable(gifDrawable);
            }
        }
    }
}
