/*
 * Row of a single-choice picker. Bind sets the displayed text and the shared view model. A click
 * marks the view model as having a pick, highlights the row and raises AnimateOnItemPressed with
 * the row's adapter position.
 */
using System;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.Base;
using Android.Support.V7.Widget;

namespace MelraTia.Droid.OtherComponents.Cmd.ViewHolders
{
    public class CmdBaseUserPickerViewHolder : RecyclerView.ViewHolder
    {
        private CmdACBaseUserInfoPickerViewModel ViewModel;
        private TextView _name;
        private RelativeLayout _container;

        /// <summary>
        /// Subscribers receive the row's adapter position, and a handler must be attached before
        /// the first accepted click.
        /// </summary>
        public EventHandler<int> AnimateOnItemPressed;

        public CmdBaseUserPickerViewHolder(View itemView) : base(itemView)
        {
            _container = itemView.FindViewById<RelativeLayout>(Resource.Id.containerLayout);
            _name = itemView.FindViewById<TextView>(Resource.Id.txt_name);
            itemView.Click += ItemViewClick;
        }
        public void Bind(string data, CmdACBaseUserInfoPickerViewModel viewModel)
        {
            _name.Text = data;
            ViewModel = viewModel;
        }
        private void ItemViewClick(object sender, EventArgs e)
        {
            // The flag lives in the shared view model, so after one row is accepted, clicks on
            // every row are ignored until the flag is reset.
            if (!ViewModel.PositionSelected)
            {
                ViewModel.PositionSelected = true;
                _container.SetBackgroundResource(Resource.Drawable.rectangle_RoundedCorners_primaryColor);
                AnimateOnItemPressed.Invoke(sender, AdapterPosition);
            }
        }
    }
}
