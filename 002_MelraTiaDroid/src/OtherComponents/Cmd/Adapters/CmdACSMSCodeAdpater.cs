/*
 * Supplies a RecyclerView with one row per string in the list given to the constructor. Each row
 * is inflated from cmd_acsmscode_list_template and filled by passing the string at the row's
 * position to CmdACSMSCodeViewHolder.Bind.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using MelraTia.Droid.OtherComponents.Cmd.ViewHolders;

namespace MelraTia.Droid.OtherComponents.Cmd.Adapters
{
    public class CmdACSMSCodeAdpater : RecyclerView.Adapter
    {
        /// <summary>
        /// Holds the caller's list by reference, so later changes to that list show up on screen
        /// only after the adapter is notified.
        /// </summary>
        List<string> Items;

        public CmdACSMSCodeAdpater(List<string> infoList)
        {
            Items = infoList;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = holder as CmdACSMSCodeViewHolder;
            var content = Items[position];
            item.Bind(content);
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cmd_acsmscode_list_template, parent, false);
            return new CmdACSMSCodeViewHolder(view);
        }

        /// <summary>
        /// A null list gives zero rows, so binding never runs for it.
        /// </summary>
        public override int ItemCount => Items?.Count ?? 0;
    }
}
