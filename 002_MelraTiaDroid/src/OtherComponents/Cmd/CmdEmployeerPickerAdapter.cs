/*
 * Binds the access-request view model's TempEmployers list to a RecyclerView using the shared
 * employee item layout. On each bind the holder receives the view model, the adapter's
 * press-animation handler, its employer entry and the hosting fragment. The adapter itself keeps
 * no per-row state.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using MelraTia.Droid.Fragments.Cmd.AccountCreation;
using MelraTia.Droid.OtherComponents.Cmd.ViewHolders;
using DorroVan;

namespace MelraTia.Droid.OtherComponents.Cmd
{
    public class CmdEmployeerPickerAdapter : RecyclerView.Adapter
    {
        public CmdACAccessRequestViewModel ViewModel;
        public CmdACAccessRequestFragment Fragment;
        public EventHandler<int> AnimateOnItemPressed;
        
        public CmdEmployeerPickerAdapter(CmdACAccessRequestViewModel ViewModel, CmdACAccessRequestFragment fragment)
        {
            this.ViewModel = ViewModel;
            Fragment = fragment;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            (holder as CmdEmployeerPickerViewHolder).ViewModel = ViewModel;
            (holder as CmdEmployeerPickerViewHolder).AnimateOnItemPressed = AnimateOnItemPressed;
            var vh = holder as CmdEmployeerPickerViewHolder;
            var item = ViewModel.TempEmployers[position];
            
            vh.Bind(item, Fragment);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.CmdEmployeeItemLayout, parent, false);
            var vh = new CmdEmployeerPickerViewHolder(view);

            return vh;
        }

        /// <summary>
        /// The row count follows TempEmployers at the moment it is read, and a null list gives
        /// zero.
        /// </summary>
        public override int ItemCount => ViewModel.TempEmployers?.Count ?? 0;
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Each position is its own view type, so holders are not shared between positions.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;
        }
    }
}
