/*
 * Shows the virtual card request accounts from the view model's DataSource as rows and remembers
 * the identifier of the row last clicked. Each holder raises SetSelectedItem on click and the
 * adapter stores that identifier. Later binds hand the identifier back, so each row can decide
 * whether it is the selected one.
 */
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Core.Application.CMD;
using MelraTia.Core.ViewModels.Cmd.VirtualCardRequest;
using MelraTia.Droid.OtherComponents.Cmd.ViewHolders;

namespace MelraTia.Droid.OtherComponents.Cmd.Adapters
{
    public class CmdVCRAccountPickerAdapter : RecyclerView.Adapter
    {
        private CmdVCRAssociateAccViewModel _viewModel;
        /// <summary>
        /// Stays null until some row is clicked.
        /// </summary>
        private string _selectedItemIdenfier;

        public CmdVCRAccountPickerAdapter(CmdVCRAssociateAccViewModel viewModel)
        {
            _viewModel = viewModel;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = holder as CmdVCRAccountPickerViewHolder;
            var account = _viewModel.DataSource[position];
            // Removing before adding means a recycled holder never ends up subscribed twice, which
            // would otherwise make the handler run once for each extra subscription.
            item.SetSelectedItem -= SetSelectedItem;
            item.SetSelectedItem += SetSelectedItem;
            item.Bind(account, _viewModel, _selectedItemIdenfier, position);
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_cmd_vcr_associate_acc_list_template, parent, false);
            var viewHolder = new CmdVCRAccountPickerViewHolder(view);
            return viewHolder;
        }
        public override int ItemCount => _viewModel.DataSource?.Count ?? 0;
        /// <summary>
        /// This only stores the value. Rows change their look when they are next bound, not here.
        /// </summary>
        private void SetSelectedItem(object sender, string identifier)
        {
            _selectedItemIdenfier = identifier;
        }
    }
}
