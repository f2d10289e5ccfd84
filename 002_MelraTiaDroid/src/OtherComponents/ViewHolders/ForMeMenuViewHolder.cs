/*
 * Row for one For Me menu option, showing its icon, title and description. Container is exposed
 * for the caller, since this holder attaches no click handling of its own.
 */
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Core.ViewModels.ForMe;
using Android.Widget;
using Android.Support.V4.App;

namespace MelraTia.Droid.OtherComponents.ViewHolders
{
    public class ForMeMenuViewHolder : RecyclerView.ViewHolder
    {
        public ConstraintLayout Container;

        private readonly TextView _header;
        private readonly TextView _body;
        private readonly ImageView _icon;

        public ForMeMenuViewHolder(View itemView) : base(itemView)
        {
            _header = itemView.FindViewById<TextView>(Resource.Id.txct_ForMe_optionTitle);
            _body = itemView.FindViewById<TextView>(Resource.Id.txt_ForMe_optionDescription);
            _icon = itemView.FindViewById<ImageView>(Resource.Id.imgc_ForMeoption);
            Container = itemView.FindViewById<ConstraintLayout>(Resource.Id.cnt_ForMe_optionContainer);
        }

        public void Bind(FragmentActivity activity, ForMeMenuOption option)
        {
            // IconName is resolved as a drawable resource name in the app's package, so it must
            // match an existing drawable.
            _icon.SetImageResource(activity.Resources.GetIdentifier(option.IconName, "drawable",
                activity.PackageName));
            _header.Text = option.Title;
            _body.Text = option.Description;
        }
    }
}
