/*
 * Pages through onboarding screens, creating one DPNetOnboardFragment per inner list of
 * title/value pairs and handing each fragment its pairs and its page index.
 */
using System.Collections.Generic;
using Android.Support.V4.App;
using MelraTia.Droid.Fragments.DPNet;

namespace MelraTia.Droid.OtherComponents.DPNet.Adapters
{
    public class DPNetOnboardPageAdapter: FragmentPagerAdapter
    {
        private List<List<(string, string)>> _infoList;
        /// <summary>
        /// Fixed at construction, so later changes to the list's length are not reflected in the
        /// page count.
        /// </summary>
        public override int Count { get; }

        public DPNetOnboardPageAdapter(FragmentManager supportFragmentManager, List<List<(string, string)>> infoList): base(supportFragmentManager)
        {
            _infoList = infoList;
            Count = infoList.Count;
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            return new DPNetOnboardFragment(_infoList[position], position);
        }
    }
}
