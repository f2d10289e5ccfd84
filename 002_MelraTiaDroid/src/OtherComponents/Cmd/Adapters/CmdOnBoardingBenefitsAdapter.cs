/*
 * Lists onboarding benefit strings in a RecyclerView, one row per string. Each row is built from
 * the view_cmd_onboarding_benefitslist layout and filled by CmdOnBoardingBenefitsViewHolder.Bind.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Droid.OtherComponents.Cmd.ViewHolders;

namespace MelraTia.Droid.OtherComponents.Cmd.Adapters
{
    public class CmdOnBoardingBenefitsAdapter : RecyclerView.Adapter
    {
        List<string> Items;

        public CmdOnBoardingBenefitsAdapter(List<string> _items)
        {
            Items = _items;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = holder as CmdOnBoardingBenefitsViewHolder;
            string benefit = Items[position];
            // The null-conditional call skips binding when the holder is of another type.
            item?.Bind(benefit);
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_cmd_onboarding_benefitslist, parent, false);
            return new CmdOnBoardingBenefitsViewHolder(view);
        }
        public override int ItemCount => Items?.Count ?? 0;
        /// <summary>
        /// The row id is simply its index, so ids follow position rather than content.
        /// </summary>
        public override long GetItemId(int position) => position;
        /// <summary>
        /// Each position reports its own view type. Because RecyclerView pools holders by type, a
        /// holder made for position 3 is reused only for position 3.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;
        }
    }
}
