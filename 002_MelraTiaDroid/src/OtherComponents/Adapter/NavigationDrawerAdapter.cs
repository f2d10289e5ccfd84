/*
 * Fills the navigation drawer from a list of (label, icon name, handler) tuples. Each position
 * gets its own view type, so the layout is picked per item. An empty label inflates
 * drawer_list_user_name_item and leaves it unbound. An empty icon gives the user-name row with an
 * exit button. Anything else gives an item row whose icon is resolved by name. Item taps go to the
 * hosting NavigationDrawerActivity by position, and the exit button calls its view model's Logout.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using MelraTia.Droid.Activities;
using MelraTia.Droid.OtherComponents.ViewHolders;
using Plugin.CurrentActivity;

namespace MelraTia.Droid.OtherComponents.Adapter
{
    public class NavigationDrawerAdapter : RecyclerView.Adapter
    {
        readonly Activity _activity;
        readonly List<(string, string, EventHandler)> _items;
        readonly HashSet<RecyclerView.ViewHolder> _shrunkHolders = new HashSet<RecyclerView.ViewHolder>();

        public NavigationDrawerAdapter(List<(string, string, EventHandler)> menuItems)
        {
            // The activity is read from CrossCurrentActivity when the adapter is built, so the
            // adapter should be created while the drawer activity is current.
            _activity = CrossCurrentActivity.Current.Activity as NavigationDrawerActivity;
            _items = menuItems;
        }

        public override int ItemCount => _items?.Count ?? 0;

        public override int GetItemViewType(int position)
        {
            // Returning the position means OnCreateViewHolder receives it and can read the item to
            // pick a layout. Holders are then reused only at their own position.
            return position;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = _items[position];

            if (string.IsNullOrEmpty(item.Item1))
            {
                return;
            }
            var ViewHolder = holder as BaseDrawerListItemViewHolder;
            if (string.IsNullOrEmpty(item.Item2))
            {
                // If it doesnt contain an icon, it's the user name section
                var userNameViewHolder = holder as DrawerListItemUserNameViewHolder;
                // Removing before adding keeps a rebound holder from subscribing Logout twice.
                userNameViewHolder.ExitBtn.Click -= LogoutBtnClick;
                userNameViewHolder.ExitBtn.Click += LogoutBtnClick;
                ViewHolder.Label.Text = _items[position].Item1;
                if (!TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600)
                {
                    // TextSize is in pixels, so halving it in px units turns 28 px into 14 px.
                    ViewHolder.Label.SetTextSize(ComplexUnitType.Px, ViewHolder.Label.TextSize / 2);
                }
                return;
            }

            // Item2 is a drawable resource name; GetIdentifier returns 0 when no such drawable
            // exists.
            int drawerListItemImageViewId = _activity.Resources.GetIdentifier(item.Item2, "drawable", _activity.PackageName);
            DrawerListItemViewHolder drawerListItemViewHolder = holder as DrawerListItemViewHolder;
            drawerListItemViewHolder.Icon.SetImageResource(drawerListItemImageViewId);
            // The position is stored in the tag so that the shared click handler can tell which
            // row was tapped.
            drawerListItemViewHolder.ItemView.Tag = position;
            drawerListItemViewHolder.ItemView.Click -= ItemViewClick;
            drawerListItemViewHolder.ItemView.Click += ItemViewClick;

            ViewHolder.Label.Text = _items[position].Item1;
            // HashSet.Add returns false for a holder already in the set, so each item holder's
            // label is halved only once, however often it is rebound.
            if (!TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600 && _shrunkHolders.Add(holder))
            {
                ViewHolder.Label.SetTextSize(ComplexUnitType.Px, ViewHolder.Label.TextSize / 2);
            }
        }

        void LogoutBtnClick(object sender, EventArgs e)
        {
            (_activity as NavigationDrawerActivity).ViewModel.Logout();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int position)
        {
            var item = _items[position];
            if (string.IsNullOrEmpty(item.Item1))
            {
                return new DrawerListItemUserNameViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.drawer_list_user_name_item, parent, false));
            }
            else if (string.IsNullOrEmpty(item.Item2))
            {
                return new DrawerListItemUserNameViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.drawer_list_user_name, parent, false));
            }
            else
            {
                return new DrawerListItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.drawer_list_item, parent, false));
            }
        }

        void ItemViewClick(object sender, EventArgs e)
        {
            int position = (int)(sender as View).Tag;

            (_activity as NavigationDrawerActivity).SelectItem(position);

            // Asks for a rebind of the tapped row after the activity has handled the selection.
            NotifyItemChanged(position);
        }
    }
}
