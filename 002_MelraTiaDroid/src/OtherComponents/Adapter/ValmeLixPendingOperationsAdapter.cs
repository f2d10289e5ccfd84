/*
 * Shows pending operations one row each. Every row is bound with its operation, the shared title
 * text and the selection callback.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Core.Models;
using MelraTia.Droid.OtherComponents.ViewHolders;

namespace MelraTia.Droid.OtherComponents.Adapter
{
    public class ValmeLixPendingOperationsAdapter : RecyclerView.Adapter
    {
        private List<ValmeLixPendingOperationData> _operations;
        private Action<ValmeLixPendingOperationData> _selectItemEvent;
        private string _titleText;

        public ValmeLixPendingOperationsAdapter(List<ValmeLixPendingOperationData> operations, Action<ValmeLixPendingOperationData> selectItemEvent, string titleText)
        {
            // The list is held by reference, so changes the caller makes to it appear after the
            // adapter is notified.
            _operations = operations;
            _selectItemEvent = selectItemEvent;
            _titleText = titleText;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            (holder as ValmeLixPendingOperationsAdapterViewHolder).SetData(_operations[position], _selectItemEvent, _titleText);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new ValmeLixPendingOperationsAdapterViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_valmelix_operation, parent, false));
        }

        public override int ItemCount
        {
            // A null list gives an empty view instead of an exception.
            get { return _operations?.Count ?? 0; }
        }
    }
}
