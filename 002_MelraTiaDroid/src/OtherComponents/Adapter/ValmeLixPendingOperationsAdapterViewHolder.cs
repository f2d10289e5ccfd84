/*
 * Displays one pending operation as a title, the merchant name and the amount with currency, and
 * reports a tap on the row through the callback given at bind time.
 */
using System;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.Core.Models;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.OtherComponents.Adapter
{
    public class ValmeLixPendingOperationsAdapterViewHolder : RecyclerView.ViewHolder
    {
        private TextView _title;
        private TextView _description;
        private TextView _amount;
        private Action<ValmeLixPendingOperationData> _selectItemEvent;
        private ValmeLixPendingOperationData _opData;

        public ValmeLixPendingOperationsAdapterViewHolder(View itemView) : base(itemView)
        {
            _title = itemView.FindViewById<TextView>(Resource.Id.rowValmelixOperTitleTV);
            _description = itemView.FindViewById<TextView>(Resource.Id.rowValmelixOperDescTV);
            _amount = itemView.FindViewById<TextView>(Resource.Id.rowValmelixOperAmountTV);
            // The click handler is attached only once per holder. Recycling replaces just the data
            // and callback it uses, so handlers do not pile up.
            itemView.Click += ItemViewClick;
        }

        void ItemViewClick(object sender, EventArgs e)
        {
            // Passes the operation last given to SetData, so a recycled row reports its current
            // item.
            _selectItemEvent(_opData);
        }

        public void SetData(ValmeLixPendingOperationData opData, Action<ValmeLixPendingOperationData> selectItemEvent, string titleText)
        {
            _opData = opData;
            _title.Text = titleText;
            _description.Text = opData.MerchantName;
            _amount.Text = opData.GetAmountWithCurrency();
            _selectItemEvent = selectItemEvent;
        }
    }
}
