/*
 * Wraps a separator row in the drawer list and finds no child views.
 */
using Android.Support.V7.Widget;
using Android.Views;

namespace MelraTia.Droid.OtherComponents.ViewHolders
{
    public class DashSeparatorListItemViewHolder : RecyclerView.ViewHolder
    {
        public DashSeparatorListItemViewHolder(View itemView) : base(itemView)
        {
        }
    }
}
