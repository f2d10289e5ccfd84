using System;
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
    /// Seek bar standing upright: the bottom is 0 and the top is Max. A touch sets the progress
    /// from its height on the bar and raises the start/stop tracking events around the drag.
    /// </summary>
    public class VerticalSeekBar : SeekBar
    {
        public new event VerticalSeekBarStartTrackingTouchEventHandler StartTrackingTouch;
        public new event VerticalSeekBarStopTrackingTouchEventHandler StopTrackingTouch;

        public VerticalSeekBar(Context context) : base(context) { }
        public VerticalSeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public VerticalSeekBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public override bool OnTouchEvent(Android.Views.MotionEvent e)
        {
            if (!Enabled)
                return false;

            switch (e.Action)
            {
                case Android.Views.MotionEventActions.Down:
                    StartTrackingTouch?.Invoke(this, new StartTrackingTouchEventArgs(this));
                    SetProgressFromTouch(e);
                    break;
                case Android.Views.MotionEventActions.Move:
                    SetProgressFromTouch(e);
                    break;
                case Android.Views.MotionEventActions.Up:
                    SetProgressFromTouch(e);
                    StopTrackingTouch?.Invoke(this, new StopTrackingTouchEventArgs(this));
                    break;
                case Android.Views.MotionEventActions.Cancel:
                    StopTrackingTouch?.Invoke(this, new StopTrackingTouchEventArgs(this));
                    break;
            }
            return true;
        }

        private void SetProgressFromTouch(Android.Views.MotionEvent e)
        {
            if (Height <= 0)
                return;
            var progress = Max - (int)(Max * e.GetY() / Height);
            Progress = Math.Max(0, Math.Min(Max, progress));
        }
    }
}
