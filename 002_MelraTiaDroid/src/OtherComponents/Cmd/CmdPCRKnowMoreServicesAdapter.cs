/*
 * Lists the entries of section 2 of the selected card on the know-more screen. The row count is
 * fixed at construction from that section's Content. Each bind gives the holder the whole card and
 * the row index and records page 2 as the activity's pager position.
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
    public class CmdPCRKnowMoreServicesAdapter : RecyclerView.Adapter
    {
        public Card Items;
        public CmdPCRKnowMoreViewModel ViewModel;
        private int _page = 2;
        private int _counter;
        CmdPCRKnowMoreActivity _act;
        public CmdPCRKnowMoreServicesAdapter(CmdPCRKnowMoreViewModel viewModel)
        {
            // Resolved through the current-activity plugin. The as cast yields null if the
            // foreground activity is of a different type.
            _act = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity as CmdPCRKnowMoreActivity;
            ViewModel = viewModel;
            Items = ViewModel.SelectedCard;
            // Sections needs at least three entries, and the count stays as read here even if
            // Content changes.
            var section = Items.Sections[_page];
            _counter = section.Content.Count;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as CmdBasePCRKnowMoreViewHolder;
            var item = Items;
            // Every bind here sets the activity's pager position to 2.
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
