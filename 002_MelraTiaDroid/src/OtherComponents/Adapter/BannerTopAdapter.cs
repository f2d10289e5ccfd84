/*
 * Builds the dashboard's top card banners once, at construction, from the view model's flags: a
 * CAP banner first if present, then a CCO banner. The pager therefore shows zero, one or two
 * pages, and later changes to the view model do not show here.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.App;
using MelraTia.App;
using MelraTia.Droid.Fragments.Banners;

namespace MelraTia.Droid.OtherComponents.Adapter
{
    public class BannerTopAdapter : FragmentStatePagerAdapter
    {
        NewDashboardViewModel _vm;

        private List<Fragment> _cardViewBannerFragments { get; set; }
        public Context Context { get; set; }

        public BannerTopAdapter(FragmentManager fm, NewDashboardViewModel vm) : base(fm)
        {
            _vm = vm;
            _cardViewBannerFragments = new List<Fragment>();

            if (_vm.HasCAPBanner)
            {
                _cardViewBannerFragments.Add(new ObsaBexBannerFragment(_vm.CAPBannerTitleText, _vm.CAPBannerMessageText, _vm.CAPBannerButtonText, _vm));
            }
            if (_vm.HasCCOBanner)
            {
                _cardViewBannerFragments.Add(new CCOBannerFragment(_vm.CCOBannerTitleText, _vm.CCOBannerMessageText, _vm.CCOBannerButtonText, _vm));
            }
        }

        public override int Count => _cardViewBannerFragments?.Count ?? 0;

        public override Fragment GetItem(int position)
        {
            // The same fragment instance is returned every time for a given position.
            return _cardViewBannerFragments[position];
        }
    }
}
