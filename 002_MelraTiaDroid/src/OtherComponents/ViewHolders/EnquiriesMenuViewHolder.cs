/*
 * Row for one option of a tab menu section. It shows the option's icon and title and runs its GoTo
 * action when tapped.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Droid.OtherComponents.MyProject.Helpers;
using MelraTia.Core.Models;
using Android.Widget;
using Android.Support.V4.App;
using MelraTia.Core.Utils;

namespace MelraTia.Droid.OtherComponents.ViewHolders
{
    public class EnquiriesMenuViewHolder : RecyclerView.ViewHolder
    {
        private readonly TextView _header;
        private readonly ImageView _icon;

        private Action _goTo;

        public EnquiriesMenuViewHolder(View itemView) : base(itemView)
        {
            _header = itemView.FindViewById<TextView>(Resource.Id.txct_Enquiries_Title);
            _icon = itemView.FindViewById<ImageView>(Resource.Id.imgc_Enquiries_optionIcon);
            // The click handler is attached once here. Bind only swaps _goTo, so a reused holder
            // runs the action of the option bound last.
            itemView.Click += ItemViewClickAsync;
        }

        public void Bind(FragmentActivity activity, TabMenuSection menuSections, int position)
        {
            // The icon is looked up by drawable name in the app's package, so IconName must match
            // a drawable resource name.
            var id = activity.Resources.GetIdentifier(menuSections.MenuOptions[position].IconName, "drawable",
                activity.PackageName);

            _icon.SetImageResource(id);
            _header.Text = menuSections.MenuOptions[position].Title;
            _goTo = menuSections.MenuOptions[position].GoTo;
        }
        private async void ItemViewClickAsync(object sender, EventArgs e)
        {
            _goTo.Invoke();
        }
    }
}
