/*
 * Lists the entries of section 0 of the selected card on the know-more screen. The row count is
 * taken once, when the adapter is built, from that section's Content. Each bind passes the whole
 * card and the row index to the holder and records page 0 as the activity's pager position.
 */
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using AlriTo.Core.Data;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest;
using MelraTia.Droid.Activities.Cmd.PhysicalCardRequest;
using MelraTia.Droid.OtherComponents.Cmd.ViewHolders;

namespace MelraTia.Droid.OtherComponents.Cmd
{
    public class CmdPCRKnowMoreAdvantagesAdapter : RecyclerView.Adapter
    {
        public Card Items;
        public CmdPCRKnowMoreViewModel ViewModel;

        private int _page = 0;
        private int _counter;
        CmdPCRKnowMoreActivity _act;
        public CmdPCRKnowMoreAdvantagesAdapter(CmdPCRKnowMoreViewModel viewModel)
        {
            // The activity comes from the current-activity plugin. The as cast leaves _act null
            // when the foreground activity is of another type.
            _act = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity as CmdPCRKnowMoreActivity;
            ViewModel = viewModel;
            Items = ViewModel.SelectedCard;
            // Sections needs at least one entry here, and the count is not refreshed if Content
            // changes later.
            var section = Items.Sections[_page];
            _counter = section.Content.Count;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as CmdBasePCRKnowMoreViewHolder;
            var item = Items;
            // Set on every bind, so the activity's pager position ends up as the page of whichever
            // know-more adapter bound a row last.
            _act.PagerPosition = _page;
            vh.Bind(item, position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.CmdPCRKnowMoreSecurityListItem, parent, false);
            var vh = new CmdBasePCRKnowMoreViewHolder(view);

            return vh;
        }

        public override int ItemCount => _counter;
    }
}
