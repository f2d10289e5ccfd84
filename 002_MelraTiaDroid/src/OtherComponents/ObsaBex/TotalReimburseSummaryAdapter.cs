/*
 * Shows a reimbursement summary as string-pair rows built from
 * view_cap_totalreimbursesummary_template. Rows are faded when the constructor's balance flag is
 * false, and the last row gets a medium text style. Both choices are made on each bind, from the
 * stored flag and ItemCount.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Droid.OtherComponents.ObsaBex.ViewHolders;

namespace MelraTia.Droid.OtherComponents.ObsaBex
{
    public class TotalReimburseSummaryAdapter : RecyclerView.Adapter
    {
        private Context context;
        private readonly int DIVIDER_VIEWHOLDER;
        private List<(string, string)> _infoList;
        private List<(string, string)> infoList;
        /// <summary>
        /// Fixed at construction, so a change in the balance state needs a new adapter.
        /// </summary>
        private bool _hasEnoughBalance;
        private readonly int ITEM_VIEWHOLDER = 1;

        public TotalReimburseSummaryAdapter(Context context, List<(string, string)> infoList, bool HasEnoughBalance)
        {
            this.context = context;
            this._infoList = infoList;
            _hasEnoughBalance = HasEnoughBalance;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // This passes for every row, because GetItemViewType always returns ITEM_VIEWHOLDER.
            if (GetItemViewType(position) == ITEM_VIEWHOLDER)
            {
                (holder as CapTotalReimburseSummaryViewHolder).Bind(this._infoList[position]);
                // Example: with HasEnoughBalance false, every bound row is faded.
                if(!_hasEnoughBalance)
                {
                    (holder as CapTotalReimburseSummaryViewHolder).SetFaded();
                }
            }
            // Example: with three pairs, ItemCount is 3, so only the row at position 2 gets
            // SetTextStyleMedium.
            if (position == ItemCount - 1)
            {
                (holder as CapTotalReimburseSummaryViewHolder).SetTextStyleMedium();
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
        /// A null list gives zero rows, so nothing is bound.
        /// </summary>
        public override int ItemCount => this._infoList?.Count ?? 0;
    }
}
