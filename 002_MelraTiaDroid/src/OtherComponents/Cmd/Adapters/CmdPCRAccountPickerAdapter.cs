/*
 * Shows the accounts in the view model's DataSource as rows built from
 * view_cmd_selectaccount_list_template. Each holder is bound with both the account and the view
 * model, so a click on the row can reach the view model directly.
 */
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest;
using MelraTia.Droid.OtherComponents.Cmd.ViewHolders;
using Android.Support.V7.Widget;
using Android.Views;

namespace MelraTia.Droid.OtherComponents.Cmd.Adapters
{
    public class CmdPCRAccountPickerAdapter : RecyclerView.Adapter
    {
        private CmdPCRAssociateAccViewModel _viewModel;
       
        public CmdPCRAccountPickerAdapter(CmdPCRAssociateAccViewModel viewModel)
        {
            _viewModel = viewModel;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = holder as CmdPCRAccountPickerViewHolder;
            // DataSource is read at bind time, so the row shows whatever the list holds at that
            // moment.
            var account = _viewModel.DataSource[position];
            item.Bind(account, _viewModel);
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_cmd_selectaccount_list_template, parent, false);
            var viewHolder = new CmdPCRAccountPickerViewHolder(view);
            return viewHolder;
        }
        /// <summary>
        /// The row count follows DataSource, and a null list gives zero rows.
        /// </summary>
        public override int ItemCount => _viewModel.DataSource?.Count ?? 0;
    }
}
