/*
 * Holds a drawer row's icon view on top of the base holder and marks the row as selected through
 * the view's activated state.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.OtherComponents.ViewHolders;


namespace MelraTia.Droid.OtherComponents
{
    public class DrawerListItemViewHolder : BaseDrawerListItemViewHolder
    {
        public ImageView Icon;

        public DrawerListItemViewHolder(View itemView) : base(itemView)
        {
            Icon = itemView.FindViewById<ImageView>(Resource.Id.drawer_item_type_icon);
        }

        public void SetSelected(bool selected)
        {
            // Activated stays set until cleared, so state-list drawables on the row can highlight
            // the current item.
            ItemView.Activated = selected;
        }
    }
}
