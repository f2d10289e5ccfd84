/*
 * Creates one CmdPcrCardAdvantagesFragment page for each section of the view model, handing each
 * page only its index.
 */
using Android.Content.Res;
using Android.OS;
using Android.Support.V4.App;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest;
using MelraTia.Droid.Activities.Cmd.PhysicalCardRequest;
using MelraTia.Droid.Fragments.Cmd.PhysicalCardRequest;


namespace MelraTia.Droid.OtherComponents
{
    internal class CmdKnowMoreViewPagerAdapter : FragmentStatePagerAdapter
    {
        CmdPCRKnowMoreViewModel _viewModel;

        public CmdKnowMoreViewPagerAdapter(FragmentManager supportFragmentManager, Resources resources,
            CmdPCRKnowMoreActivity activity, CmdPCRKnowMoreViewModel viewModel) : base(supportFragmentManager)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// A null Sections list yields zero pages. The count is read on every call, so it follows
        /// the view model once the pager is notified.
        /// </summary>
        public override int Count => _viewModel.Sections?.Count ?? 0;

        public override Fragment GetItem(int position)
        {
            return new CmdPcrCardAdvantagesFragment(position);
        }
    }
}
