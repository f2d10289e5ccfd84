/*
 * Row of the virtual card request account picker. Bind shows the view model's label and the
 * account's IBAN, then works out whether this row is selected from the adapter's remembered
 * identifier and the cached position. A click sends the account number to the adapter through
 * SetSelectedItem, tells the view model, stores the position in the cache and asks the activity to
 * UpdateContent.
 */
using System;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using MelraTia.Core.Application.CMD;
using MelraTia.Core.ViewModels.Cmd.VirtualCardRequest;
using MelraTia.Droid.Activities.Cmd.VirtualCardRequest;
using Android.Support.V7.Widget;
using MelraTia.App;

namespace MelraTia.Droid.OtherComponents.Cmd.ViewHolders
{
    public class CmdVCRAccountPickerViewHolder : RecyclerView.ViewHolder
    {
        private CmdVCRAssociateAccViewModel _viewModel;
        private readonly TextView _name;
        private readonly TextView _accNumber;
        private CmdVCRAccountData _conta;
        private readonly RelativeLayout _container;

        /// <summary>
        /// Recomputed on every Bind and read by ItemStyle.
        /// </summary>
        public bool IsSelected;
        /// <summary>
        /// Raised on click with the account number. The adapter subscribes to it in
        /// OnBindViewHolder, and Invoke throws if nothing is subscribed.
        /// </summary>
        public EventHandler<string> SetSelectedItem;

        public CmdVCRAccountPickerViewHolder(View itemView) : base(itemView)
        {
            _name        = itemView.FindViewById<TextView>(Resource.Id.txtHeader);
            _accNumber   = itemView.FindViewById<TextView>(Resource.Id.txtBody);
            _container   = itemView.FindViewById<RelativeLayout>(Resource.Id.containerLayout);
            itemView.Click += ItemViewClick;
        }
        public void Bind(CmdVCRAccountData account, CmdVCRAssociateAccViewModel ViewModel, string selectedItemIdentifier, int position)
        {
            _viewModel = ViewModel;
            _conta = account;
            var isInCache = EvreTor.Instance.CmdVCRCache.SelectedAccountPosition == position;

            _name.Text = _viewModel.SelectIBANTextAccount;
            _accNumber.Text = _conta.IBAN;
            // Both tests must hold. Example: if the identifier matches but the cached position is
            // 2 while this row is bound at position 0, the row stays unselected.
            IsSelected = (selectedItemIdentifier == _conta.NrConta) && isInCache;
            ItemStyle();

            (ItemView.Context as CmdVCRAssociateAccActivity).IsFirstTime = false;
        }
        private void ItemViewClick(object sender, EventArgs e)
        {
            SetSelectedItem.Invoke(this, _conta.NrConta);
            _viewModel.OnCellPicked(AdapterPosition);
            // The position current at click time is cached, and later binds compare their own
            // position against it.
            EvreTor.Instance.CmdVCRCache.SelectedAccountPosition = AdapterPosition;
            (ItemView.Context as CmdVCRAssociateAccActivity).UpdateContent();
        }
        private void ItemStyle()
        {
            var backgroundResource = IsSelected ? Resource.Drawable.rectangle_RoundedCorners_primaryColor : Resource.Drawable.rectangle_RoundedCorners_gray6CAColor;
            var textcolor = IsSelected ? Resource.Color.white : Resource.Color.gray4Color;

            // A row bound while the activity's IsFirstTime is true is drawn grey whatever
            // IsSelected says; Bind clears the flag right afterwards.
            bool isFirstItem = (ItemView.Context as CmdVCRAssociateAccActivity).IsFirstTime;

            var bgFirst = isFirstItem ? Resource.Drawable.rectangle_RoundedCorners_gray6CAColor : backgroundResource;
            _container.SetBackgroundResource(bgFirst);
            var textColorFirst = isFirstItem ? Resource.Color.gray4Color : textcolor;
            _accNumber.SetTextColor(new Color(ContextCompat.GetColor(_accNumber.Context, textColorFirst)));

        }
    }
}
