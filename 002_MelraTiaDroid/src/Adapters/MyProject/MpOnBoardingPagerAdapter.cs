/*
 * Supplies a fixed three onboarding pages, each a new MpOnBoardingFragment built from its page
 * index and the hosting activity.
 */
using Android.Content.Res;
using Android.Support.V4.App;
using MelraTia.Droid.Activities.MyProject;
using MelraTia.Droid.Fragments.MyProject;

namespace MelraTia.Droid.Adapters.MyProject
{
    public class MpOnBoardingPagerAdapter : FragmentPagerAdapter
    {
        private MpOnBoardingActivity _act;

        public MpOnBoardingPagerAdapter(FragmentManager supportFragmentManager, Resources resources,
            MpOnBoardingActivity activity) : base(supportFragmentManager)

        {
            _act = activity;
        }


        public override int Count => 3;

        public override Fragment GetItem(int position)
        {
            // FragmentPagerAdapter calls this only when the manager holds no fragment for the
            // position.
            return new MpOnBoardingFragment(position, _act);
        }
    }
}
