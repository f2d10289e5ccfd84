/*
 * Holds the label text view of a drawer menu row. Subclasses add further controls to the same row.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace MelraTia.Droid.OtherComponents.ViewHolders
{
    public class BaseDrawerListItemViewHolder : RecyclerView.ViewHolder
    {
        public TextView Label;

        public BaseDrawerListItemViewHolder(View itemView) : base(itemView)
        {
            Label = itemView.FindViewById<TextView>(Resource.Id.txct_drawerMenuItemL);
        }
    }
}
