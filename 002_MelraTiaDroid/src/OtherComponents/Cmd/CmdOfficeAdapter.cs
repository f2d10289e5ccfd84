/*
 * Shows the branch list of the choose-branch view model, binding each Branch together with the
 * view model into an OfficeViewHolder built from the office item layout.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using MelraTia.Droid.OtherComponents.Cmd.ViewHolders;

namespace MelraTia.Droid.OtherComponents.Cmd
{
    public class CmdOfficeAdapter : RecyclerView.Adapter
    {
        public List<Branch> Items;
        public CmdACChooseBranchViewModel ViewModel;
        public CmdOfficeAdapter(CmdACChooseBranchViewModel _viewModel)
        {
            ViewModel = _viewModel;
            // Only the list reference is kept. Items added to this same list appear after a notify
            // call, but a new list assigned to ListDataSource is not seen until Items is set
            // again.
            Items = _viewModel.ListDataSource;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as OfficeViewHolder;
            var item = Items[position];
            
            vh.Bind(item, ViewModel);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.CmdOfficeItemLayout, parent, false);
            var vh = new OfficeViewHolder(view);

            return vh;
        }

        /// <summary>
        /// A null list gives no rows.
        /// </summary>
        public override int ItemCount => Items?.Count ?? 0;
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Each position gets its own view type, so a holder is reused only for the position it was
        /// created for.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;
        }
    }
}
