/*
 * Event signature that passes a sender and an ActionBarDrawerEventArgs.
 */
using Android.Widget;

namespace MelraTia.OtherComponents
{
    public delegate void ActionBarDrawerChangedEventHandler(object s, ActionBarDrawerEventArgs e);
}
