/*
 * Holds the description, amount and tappable container of one movement row in the deposit detail
 * list.
 */
using Android.Media;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace MelraTia.Droid.OtherComponents.DPNet.ViewHolders
{
    public class DPNetDetailListItemViewHolder : RecyclerView.ViewHolder
    {
        public TextView DpNetMovementDate;
        public TextView DpNetMovementDescription;
        public TextView DpNetMovementAmount;
        public LinearLayout DpNetMovementContainer;

        /// <summary>
        /// The adapter writes to the description and amount views and attaches its click handler to
        /// the container found here.
        /// </summary>
        public DPNetDetailListItemViewHolder(View view) : base(view)
        {
            DpNetMovementDescription = view.FindViewById<TextView>(Resource.Id.dpNetMovementDescription);
            DpNetMovementAmount = view.FindViewById<TextView>(Resource.Id.dpNetMovementAmount);
            DpNetMovementContainer = view.FindViewById<LinearLayout>(Resource.Id.dpNetMovementContainer);
        }
    }
}
