/*
 * Supplies a two-tab pager that shows a virtual-card list on tab 0 and a physical-card list on tab
 * 1, each in a PhysicalCardsFragment labelled with the matching entry of the tab-name list.
 * GetItem builds fragments for pages the pager creates, while GetItemPosition points pages it
 * already holds at the current public lists and rebuilds their adapters. Assigning new lists and
 * then calling NotifyDataSetChanged therefore refreshes both tabs in place.
 */
using System.Collections.Generic;
using MelraTia.Droid.Fragments;
using DorroVan;
using VER = Android.OS.Build.VERSION;
using Java.Lang;

namespace MelraTia.Droid.OtherComponents
{
    class CardsViewPagerAdapter : Android.Support.V4.App.FragmentStatePagerAdapter
    {
        #region Constructor
        public CardsViewPagerAdapter(List<string> cardTabNames, VMUIComponentList<VMListEntry> physicalCardsList, VMUIComponentList<VMListEntry> virtualCardsList, Android.Support.V4.App.FragmentManager fm) : base(fm)
        {
            PhysicalCardsList = physicalCardsList;
            VirtualCardsList = virtualCardsList;
            _cardTabNames = cardTabNames;
        }
        #endregion

        #region Variables
        /// <summary>
        /// Index 0 names the virtual tab and index 1 the physical tab. At least two entries are
        /// needed, and the TabName match in GetItemPosition relies on the two names differing.
        /// </summary>
        readonly List<string> _cardTabNames;
        public VMUIComponentList<VMListEntry> PhysicalCardsList;
        public VMUIComponentList<VMListEntry> VirtualCardsList;
        #endregion

        #region BaseMethods
        public override int Count => 2;

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0:
                    return new PhysicalCardsFragment(VirtualCardsList, _cardTabNames[position]);
                case 1:
                    return new PhysicalCardsFragment(PhysicalCardsList, _cardTabNames[position]);
                default:
                    return null;
            }
        }

        public override int GetItemPosition(Java.Lang.Object @object)
        {
            var fragment = @object as PhysicalCardsFragment;

            if (fragment.TabName == _cardTabNames[0])
            {
                fragment.CardsList = VirtualCardsList;
                fragment.SetAdapter();
            }
            else if (fragment.TabName == _cardTabNames[1])
            {
                fragment.CardsList = PhysicalCardsList;
                fragment.SetAdapter();
            }

            // The base PagerAdapter answers PositionUnchanged, so existing fragments are kept and
            // refreshed rather than recreated.
            return base.GetItemPosition(@object);
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String(_cardTabNames[position]);
        }
        #endregion
    }
}
