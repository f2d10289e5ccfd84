/*
 * Row listing a branch by its description and address. On a click, if the shared view model has no
 * pick yet, it sets DataSourceSelected and passes the row's adapter position to the hosting
 * CmdSelectAgencyActivity.
 */
using System;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using Android.Support.V7.Widget;
using MelraTia.Droid.Activities.Cmd;

namespace MelraTia.Droid.OtherComponents.Cmd.ViewHolders
{
    public class OfficeViewHolder : RecyclerView.ViewHolder
    {
        public TextView _name;
        public TextView _address;
        /// <summary>
        /// This is replaced on every Bind, so a click always uses the view model from the most
        /// recent bind.
        /// </summary>
        public CmdACChooseBranchViewModel ViewModel;

        public OfficeViewHolder(View itemView) : base(itemView)
        {
            _name = itemView.FindViewById<TextView>(Resource.Id.txt_name);
            _address = itemView.FindViewById<TextView>(Resource.Id.txt_address);

            itemView.Click += ItemViewClick;
        }
        public void Bind(Core.HttpRequests.Models.CMD.Results.Branch POI, CmdACChooseBranchViewModel viewModel)
        {
            ViewModel = viewModel;
            var item = POI;
            _name.Text = item.Description;
            // Address1, Address2 and PostalCode are joined with single spaces; a null part becomes
            // empty text, which leaves a doubled space.
            _address.Text = item.Address1 + " " + item.Address2 + " " + item.PostalCode;
        }
        private void ItemViewClick(object sender, EventArgs e)
        {
            // Because the flag is shared, once one pick is accepted every row ignores clicks until
            // the flag is reset.
            if (!ViewModel.DataSourceSelected)
            {
                ViewModel.DataSourceSelected = true;
                (ItemView.Context as CmdSelectAgencyActivity).ItemPressed(AdapterPosition);
            }
        }
    }
}
