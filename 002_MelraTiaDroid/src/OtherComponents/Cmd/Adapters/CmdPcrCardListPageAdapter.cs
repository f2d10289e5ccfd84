/*
 * Pages through a list of cards, creating a CmdPcrCardListFragment for each page from the card at
 * that index and the index itself.
 */
using System.Collections.Generic;
using AlriTo.Core.Data;
using MelraTia.Droid.Fragments.Cmd.CardCreation;
using Android.Support.V4.App;
using Fragment = Android.Support.V4.App.Fragment;

namespace MelraTia.Droid.OtherComponents.Cmd.Adapters
{
    public class CmdPcrCardListPageAdapter : FragmentPagerAdapter
    {
        private List<Card> _cards;
        /// <summary>
        /// The page count is the number of cards, so the list must not be null.
        /// </summary>
        public override int Count
        {
            get
            {
                return _cards.Count;
            }
        }

        public CmdPcrCardListPageAdapter(FragmentManager supportFragmentManager, List<Card> cards) : base(supportFragmentManager)
        {
            _cards = cards;
        }

        /// <summary>
        /// Called by the pager when it needs a fragment for this index.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            return new CmdPcrCardListFragment(_cards[position], position);
        }
    }
}
