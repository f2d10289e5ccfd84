/*
 * A drawer row that, besides the inherited label, exposes the exit image button for the caller to
 * wire up.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace MelraTia.Droid.OtherComponents.ViewHolders
{
    public class DrawerListItemUserNameViewHolder : BaseDrawerListItemViewHolder
    {
        public ImageButton ExitBtn;

        public DrawerListItemUserNameViewHolder(View itemView) : base(itemView)
        {
            ExitBtn = itemView.FindViewById<ImageButton>(Resource.Id.btn_drawerItem_exitBtn);
        }
    }
}
