/*
 * Shows string pairs as rows built from view_cap_pendingcredit_template. Every position reports
 * the same view type, so all rows draw on one pool of holders, and each bind fills its holder with
 * the pair at that position.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Droid.OtherComponents.ObsaBex.ViewHolders;

namespace MelraTia.Droid.OtherComponents.ObsaBex
{
    public class CreditDetailAdapter : RecyclerView.Adapter
    {
        Context context;
        List<(string, string)> _infoList;
        private readonly int ITEM_VIEWHOLDER = 1;

        public CreditDetailAdapter(Context context, List<(string, string)> infoList)
        {
            this.context = context;
            this._infoList = infoList;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // This check passes for every row, because GetItemViewType returns ITEM_VIEWHOLDER for
            // every position.
            if(GetItemViewType(position) == ITEM_VIEWHOLDER)
            {
                (holder as CapCreditDetailViewHolder).Bind(this._infoList[position]);
            }
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_cap_pendingcredit_template, parent, false);
            return new CapCreditDetailViewHolder(view);
        }
        /// <summary>
        /// With a single constant type, any recycled holder can be reused for any position.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return ITEM_VIEWHOLDER;
        }
        /// <summary>
        /// The list must not be null, and an empty list gives no rows.
        /// </summary>
        public override int ItemCount => this._infoList.Count;
    }
}
