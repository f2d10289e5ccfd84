/*
 * Drawer toggle that, on each drawer callback, first raises its own matching event and then runs
 * the base toggle's handling.
 */
using Android.App;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Views;

namespace MelraTia.OtherComponents
{
    /// <summary>
    /// Drawer toggle of the action bar that passes the drawer's open, close, slide and state
    /// changes on as events.
    /// </summary>
    public class CaActionBarDrawerToggle : ActionBarDrawerToggle
    {
        public event ActionBarDrawerChangedEventHandler DrawerClosed;
        public event ActionBarDrawerChangedEventHandler DrawerOpened;
        public event ActionBarDrawerChangedEventHandler DrawerSlide;
        public event ActionBarDrawerChangedEventHandler DrawerStateChanged;

        /// <summary>
        /// Passes the activity, drawer and resource ids straight to the base toggle; it adds no
        /// setup of its own.
        /// </summary>
        public CaActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
            : base(activity, drawerLayout, drawerImageRes, openDrawerContentDescRes, closeDrawerContentDescRes)
        {
        }

        public override void OnDrawerClosed(View drawerView)
        {
            // The event fires before the base call, so handlers run before the base toggle reacts;
            // with no subscribers the null-conditional raises nothing.
            DrawerClosed?.Invoke(this, new ActionBarDrawerEventArgs { DrawerView = drawerView });
            base.OnDrawerClosed(drawerView);
        }

        public override void OnDrawerOpened(View drawerView)
        {
            DrawerOpened?.Invoke(this, new ActionBarDrawerEventArgs { DrawerView = drawerView });
            base.OnDrawerOpened(drawerView);
        }

        public override void OnDrawerSlide(View drawerView, float slideOffset)
        {
            // Only the slide event fills SlideOffset; the other events leave it at its default.
            DrawerSlide?.Invoke(this, new ActionBarDrawerEventArgs { DrawerView = drawerView, SlideOffset = slideOffset });
            base.OnDrawerSlide(drawerView, slideOffset);
        }

        public override void OnDrawerStateChanged(int newState)
        {
            // A state change has no drawer view, so only NewState is set and DrawerView stays
            // null.
            DrawerStateChanged?.Invoke(this, new ActionBarDrawerEventArgs { NewState = newState });
            base.OnDrawerStateChanged(newState);
        }
    }
}
