/*
 * Row of the physical card request account picker. Bind shows the view model's label and the
 * account's IBAN, styles the row, and then clears the hosting activity's IsFirstTime flag. A click
 * reports the adapter position to the view model, moves the Selected flag in DataSource to this
 * account and asks the activity to UpdateContent.
 */
using System;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest;
using MelraTia.Droid.Activities.Cmd.PhysicalCardRequest;
using Android.Support.V7.Widget;
using System.Linq;
using Android.Widget;

namespace MelraTia.Droid.OtherComponents.Cmd.ViewHolders
{
    public class CmdPCRAccountPickerViewHolder : RecyclerView.ViewHolder
    {
        private CmdPCRAssociateAccViewModel _viewModel;
        private readonly TextView _name;
        private readonly TextView _accNumber;
        private readonly RelativeLayout _container;
        private ConsultaContasAssociadasV2ContaData _conta;

        public CmdPCRAccountPickerViewHolder(View itemView) : base(itemView)
        {
            _container = itemView.FindViewById<RelativeLayout>(Resource.Id.containerLayout);
            _name      = itemView.FindViewById<TextView>(Resource.Id.txtHeader);
            _accNumber = itemView.FindViewById<TextView>(Resource.Id.txtBody); 
            itemView.Click += ItemViewClick;
        }
        public void Bind(ConsultaContasAssociadasV2ContaData account, CmdPCRAssociateAccViewModel ViewModel)
        {
            _viewModel = ViewModel;
            _conta = account;

            // Every row gets the same label from the view model; only the IBAN differs between
            // rows.
            _name.Text = _viewModel.SelectAccountTextAccount;
            _accNumber.Text = _conta.IBAN;
            // ItemStyle runs before IsFirstTime is cleared, so only a row bound while the flag is
            // still true gets the first-time grey style. Every bind after that sees false.
            ItemStyle();

            (ItemView.Context as CmdPCRAssociateAccActivity).IsFirstTime = false;
        }
        private void ItemViewClick(object sender, EventArgs e)
        {
            // The view model is told first, then the Selected flags move, and then the activity
            // refreshes, so UpdateContent runs after the new selection is in place.
            _viewModel.OnCellPicked(AdapterPosition);
            ItemSelection();
            (ItemView.Context as CmdPCRAssociateAccActivity).UpdateContent();           
        }
        private void ItemSelection()
        {
            foreach (var account in _viewModel.DataSource.Where(x => x.Selected))
            {
                account.Selected = false;
            }
            // The match is by nickname and then by account number. With no match, FirstOrDefault
            // gives null and setting Selected throws.
            _viewModel.DataSource.Where(x => x.NickName == _conta.NickName).FirstOrDefault(x => x.AccountNumber == _conta.AccountNumber).Selected = true;
        }
        private void ItemStyle()
        {
            // Until an account is picked on this screen, every row keeps the layout's background
            // and text colour.
            if(EvreTor.Instance.CmdPCRCache.SelectedAccount == null)
                return; 
            // Selected chooses between the primary-colour/white style and the grey/gray4 style.
            var IsSelected = _conta.Selected;
            var backgroundResource = IsSelected ? Resource.Drawable.rectangle_RoundedCorners_primaryColor : Resource.Drawable.rectangle_RoundedCorners_gray6CAColor;
            var textcolor = IsSelected ? Resource.Color.white : Resource.Color.gray4Color;

            // While the activity's IsFirstTime is true, the grey style wins even for a selected
            // account. Example: a first bind with Selected true draws grey; a later bind with
            // IsFirstTime false draws the primary colour with white text.
            bool isFirstItem = (ItemView.Context as CmdPCRAssociateAccActivity).IsFirstTime;
            var bgFirst = isFirstItem ? Resource.Drawable.rectangle_RoundedCorners_gray6CAColor : backgroundResource;
            _container.SetBackgroundResource(bgFirst);
            var textColorFirst = isFirstItem ? Resource.Color.gray4Color : textcolor;
            // Only the account number's colour changes here; the name keeps its layout colour.
            _accNumber.SetTextColor(new Color(ContextCompat.GetColor(_accNumber.Context, textColorFirst)));
        }
    }
}
