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
}
