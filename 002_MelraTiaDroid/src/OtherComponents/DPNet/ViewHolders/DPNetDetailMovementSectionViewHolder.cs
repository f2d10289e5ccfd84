/*
 * Holds the single TextView that shows a section title in the deposit detail list; the adapter
 * fills it from the view model's section title for that section.
 */
using Android.Media;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace MelraTia.Droid.OtherComponents.DPNet.ViewHolders
{
    public class DPNetDetailMovementSectionViewHolder : RecyclerView.ViewHolder
    {
        public TextView DpNetMovementDate;

        public DPNetDetailMovementSectionViewHolder(View view) : base(view)
        {
            DpNetMovementDate = view.FindViewById<TextView>(Resource.Id.dpNetMovementSectionDate);
        }
    }
}
