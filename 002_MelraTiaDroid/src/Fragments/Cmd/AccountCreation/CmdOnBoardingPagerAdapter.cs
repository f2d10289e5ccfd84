/*
 * Supplies the onboarding view pager with three pages, each a new CmdOnBoardingFragment built for
 * its position. The constructor only passes the fragment manager to the base class and does not
 * use its other arguments.
 */
using Android.Content.Res;
using Android.Support.V4.App;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Droid.Fragments.Cmd.OnBoarding;

namespace MelraTia.Droid.Fragments.Cmd.AccountCreation {
    public class CmdOnBoardingPagerAdapter : FragmentPagerAdapter {

        /// <summary>
        /// Fixed at 3, so the pager asks GetItem only for positions 0 to 2.
        /// </summary>
        public override int Count {
            get {
                return 3;
            }
        }

        public CmdOnBoardingPagerAdapter(global::Android.Support.V4.App.FragmentManager supportFragmentManager, Resources resources, CmdOnBoardingActivity activity) : base(supportFragmentManager) {

        }

        public override Fragment GetItem(int position) {
            return new CmdOnBoardingFragment(position);
        }
    }
}
