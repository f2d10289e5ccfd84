/*
 * Feeds a RecyclerView from the view model's DataSource list, inflating the same employee item
 * layout for every row. At bind time each holder gets its item, the view model and the adapter's
 * press-animation handler. Rows are counted from DataSource whenever ItemCount is read, so the
 * list should be current before the RecyclerView is told to refresh.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.Base;
using MelraTia.Droid.OtherComponents.Cmd.ViewHolders;
using DorroVan;

namespace MelraTia.Droid.OtherComponents.Cmd
{
    public class CmdBaseInfoPickerAdapter : RecyclerView.Adapter
    {
        public CmdACBaseUserInfoPickerViewModel ViewModel;
        /// <summary>
        /// Copied onto each holder during binding, so a handler assigned after rows are bound
        /// reaches them only when they are bound again.
        /// </summary>
        public EventHandler<int> AnimateOnItemPressed;
        
        public CmdBaseInfoPickerAdapter(CmdACBaseUserInfoPickerViewModel _viewModel)
        {
            ViewModel = _viewModel;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            (holder as CmdBaseUserPickerViewHolder).AnimateOnItemPressed = AnimateOnItemPressed;
            
            var vh = holder as CmdBaseUserPickerViewHolder;
            var item = ViewModel.DataSource[position];
            
            vh.Bind(item, ViewModel);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.CmdEmployeeItemLayout, parent, false);
            var vh = new CmdBaseUserPickerViewHolder(view);

            return vh;
        }

        /// <summary>
        /// A null DataSource gives zero rows rather than an exception.
        /// </summary>
        public override int ItemCount => ViewModel.DataSource?.Count ?? 0;
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Returning the position gives every row its own view type, so a holder created for one
        /// position is only reused for that same position.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;
        }
    }
}
