/*
 * Binds a list of string pairs to rows built from view_cap_completecredit_itemtemplate, one pair
 * per row, through CapCreditCompleteViewHolder.Bind.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Droid.OtherComponents.ObsaBex.ViewHolders;

namespace MelraTia.Droid.OtherComponents.ObsaBex
{
    public class CreditCompleteAdapter : RecyclerView.Adapter
    {
        Context context;
        List<(string, string)> _infoList;

        /// <summary>
        /// The list is kept by reference, so changes made to it later appear only once the adapter
        /// is notified.
        /// </summary>
        public CreditCompleteAdapter(Context context, List<(string, string)> infoList)
        {
            this.context = context;
            this._infoList = infoList;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            (holder as CapCreditCompleteViewHolder).Bind(this._infoList[position]);
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_cap_completecredit_itemtemplate, parent, false);
            return new CapCreditCompleteViewHolder(view);
        }
        /// <summary>
        /// A null list throws here, so pass an empty list to show no rows.
        /// </summary>
        public override int ItemCount => this._infoList.Count;
    }
}
