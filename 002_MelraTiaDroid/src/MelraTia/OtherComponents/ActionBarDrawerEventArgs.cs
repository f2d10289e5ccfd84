/*
 * Event data for a drawer: its view, slide offset and new state.
 */
using System;
using Android.Views;

namespace MelraTia.OtherComponents
{
    public class ActionBarDrawerEventArgs : EventArgs
	{
        public View DrawerView { get; set; }
        public float SlideOffset { get; set; }
        public int NewState { get; set; }
    }
}
