/*
 * Shows a header and a body from a card's content in a RecyclerView row. The section comes from
 * the current pager page of the CmdPCRKnowMoreActivity in front, and the row position picks the
 * entry within that section.
 */
using Android.Views;
using Android.Widget;
using AlriTo.Core.Data;
using MelraTia.Droid.Activities.Cmd.PhysicalCardRequest;
using Plugin.CurrentActivity;
using Android.Support.V7.Widget;

namespace MelraTia.Droid.OtherComponents.Cmd.ViewHolders
{
    public class CmdBasePCRKnowMoreViewHolder : RecyclerView.ViewHolder
    {
        TextView _header;
        TextView _body;
        CmdPCRKnowMoreActivity _act;

        public CmdBasePCRKnowMoreViewHolder(View itemView) : base(itemView)
        {
            // The activity is captured once, when the holder is created, and Bind reads its
            // PagerPosition on every call.
            _act = CrossCurrentActivity.Current.Activity as CmdPCRKnowMoreActivity;
            _header = itemView.FindViewById<TextView>(Resource.Id.txtHeader);
            _body = itemView.FindViewById<TextView>(Resource.Id.txtBody);
        }

        /// <summary>
        /// Example: with PagerPosition 1 and position 2, the row shows card.Sections[1].Content[2].
        /// </summary>
        public void Bind(Card card, int position)
        {
            Section current = card.Sections[_act.PagerPosition];
            _header.Text = current.Content[position].Header;
            _body.Text = current.Content[position].Body;
        }
    }
}
