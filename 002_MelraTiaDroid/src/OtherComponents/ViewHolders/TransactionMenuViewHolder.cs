/*
 * Provides two RecyclerView holders for the transaction menu: one for a menu option with an icon,
 * a title and a tap action, and one for a section heading. The option holder subscribes its click
 * once at creation. On each bind it swaps in the action of the option it now shows, so a recycled
 * row runs the current option's action.
 */
using System;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.Core.Models;
using MelraTia.Droid.Adapters;

namespace MelraTia.Droid.OtherComponents.ViewHolders
{
    public class TransactionMenuViewHolder: RecyclerView.ViewHolder
    {
        private readonly TextView _header;
        private readonly ImageView _icon;
        private Action _goTo;

        public TransactionMenuViewHolder(View itemView) : base(itemView)
        {
            _header = itemView.FindViewById<TextView>(Resource.Id.itemMenuTitle);
            _icon = itemView.FindViewById<ImageView>(Resource.Id.itemMenuIcon);
            itemView.Click += ItemViewClickAsync;
        }
        
        public void Bind(Android.Support.V4.App.FragmentActivity activity,TabMenuSection menuSections, int position)
        {
			// The icon is looked up by name among the app's drawables. GetIdentifier returns 0
			// when no drawable has that name.
			var imageResource = activity.Resources.GetIdentifier(menuSections.MenuOptions[position].IconName, "drawable", activity.PackageName);
			this._icon.SetImageResource(imageResource);
            this._header.Text = menuSections.MenuOptions[position].Title;
            // Stored for the click handler, which is subscribed only once, in the constructor.
            _goTo = menuSections.MenuOptions[position].GoTo;

        }

        private async void ItemViewClickAsync(object sender, EventArgs e)
        {
          // Runs the action stored by the most recent Bind.
          _goTo.Invoke();
        }
    }
	
	/// <summary>
	/// Holds one section heading of the transaction menu and sets its text on each bind.
	/// </summary>
	public class ForMeSectionViewHolder : RecyclerView.ViewHolder
    {
        private readonly TextView _title;
        public ForMeSectionViewHolder(View itemView) : base(itemView)
        {
            _title = itemView.FindViewById<TextView>(Resource.Id.transactionsOptionSectionTitle);
        }

        public void Bind(string title)
        {
            _title.Text = title;
        }
    }
}
