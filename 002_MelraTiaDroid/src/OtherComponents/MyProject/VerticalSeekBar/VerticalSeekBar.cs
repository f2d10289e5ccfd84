using Android.Runtime;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using static Android.Graphics.Drawables.Drawable;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Text.Style;

namespace MelraTia.Droid.OtherComponents.MyProject.VerticalSeekBar
{
    /// <summary>
    /// Lets the vertical seek bar pass on the stock SeekBar start tracking arguments.
    /// </summary>
    public delegate void VerticalSeekBarStartTrackingTouchEventHandler(object sender, SeekBar.StartTrackingTouchEventArgs args);

    /// <summary>
    /// Matching handler passing on the stock SeekBar stop tracking arguments.
    /// </summary>
    public delegate void VerticalSeekBarStopTrackingTouchEventHandler(object sender, SeekBar.StopTrackingTouchEventArgs args);

    /// <summary>
    /// Seek bar standing upright: the bottom is 0 and the top is Max. It passes the start and stop
    /// of a drag on with the stock SeekBar arguments.
    /// </summary>
    public class VerticalSeekBar : SeekBar
    {
        public event VerticalSeekBarStartTrackingTouchEventHandler VerticalStartTrackingTouch;
        public event VerticalSeekBarStopTrackingTouchEventHandler VerticalStopTrackingTouch;

        public VerticalSeekBar(Context context) : base(context) { PassTrackingOn(); }
        public VerticalSeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { PassTrackingOn(); }
        public VerticalSeekBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { PassTrackingOn(); }

        private void PassTrackingOn()
        {
            StartTrackingTouch += (sender, args) => VerticalStartTrackingTouch?.Invoke(this, args);
            StopTrackingTouch += (sender, args) => VerticalStopTrackingTouch?.Invoke(this, args);
        }
    }
}
