/*
 * Shows string pairs in rows built from view_cap_totalreimbursesummary_template through
 * CapTotalReimburseSummaryViewHolder. The public IsFaded flag is read on every bind, and while it
 * is set each bound row also gets SetFaded.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Droid.OtherComponents.ObsaBex.ViewHolders;

namespace MelraTia.Droid.OtherComponents.ObsaBex
{
    public class RevokeCreditAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// This is read only at bind time, so rows already on screen keep their look until they are
        /// rebound, for example after the adapter is notified.
        /// </summary>
        public bool IsFaded;
        List<(string, string)> _infoList;
        private readonly int ITEM_VIEWHOLDER = 1;

        public RevokeCreditAdapter(List<(string, string)> infoList)
        {
            this._infoList = infoList;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // This passes for every row, because GetItemViewType always returns ITEM_VIEWHOLDER.
            if (GetItemViewType(position) == ITEM_VIEWHOLDER)
            {
                (holder as CapTotalReimburseSummaryViewHolder).Bind(this._infoList[position]);
                
            }
            // The fade is applied after Bind, on the holder that has just been filled.
            if(this.IsFaded)
            {
                (holder as CapTotalReimburseSummaryViewHolder).SetFaded();
            }
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_cap_totalreimbursesummary_template, parent, false);
            return new CapTotalReimburseSummaryViewHolder(view);
        }

        public override int GetItemViewType(int position)
        {
            return ITEM_VIEWHOLDER;
        }
        /// <summary>
        /// A null list gives zero rows.
        /// </summary>
        public override int ItemCount => this._infoList?.Count ?? 0;
    }
}
