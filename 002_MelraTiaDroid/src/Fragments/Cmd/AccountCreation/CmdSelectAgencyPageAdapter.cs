/*
 * Feeds the two-page agency selection pager: position 0 is the list fragment and position 1 is the
 * map fragment. Each fragment it creates is recorded in the public Fragments list so other code
 * can reach it after creation.
 */
using System.Collections.Generic;
using Android.Support.V4.App;
using MelraTia.Droid.Fragments.Cmd.AccountCreation.Base;

namespace MelraTia.Droid.Fragments.Cmd.AccountCreation {
    public class CmdSelectAgencyPageAdapter : FragmentPagerAdapter {
        public override int Count {
            get {
                return 2;
            }
        }

        public List<BaseCmdSelectAgencyFragment> Fragments = new List<BaseCmdSelectAgencyFragment>();

        public CmdSelectAgencyPageAdapter(FragmentManager supportFragmentManager) : base(supportFragmentManager) {
        }

        public override Fragment GetItem(int position) {
            BaseCmdSelectAgencyFragment fragment;

            switch(position) {
                case 0:
                    fragment = new CmdSelectAgencyFragment();
                    break;
                case 1:
                    fragment = new CmdSelectAgencyMapFragment();
                    break;
                // Any position other than 0 or 1 falls back to the list fragment.
                default:
                    fragment = new CmdSelectAgencyFragment();
                    break;
            }

            // Every call appends, and nothing here removes or de-duplicates entries, so repeated
            // calls for the same position add more than one entry.
            Fragments.Add(fragment);

            return fragment;
        }
    }
}
