/*
 * Supplies rows for a list-style view of the view model's DpNets deposits through the BaseAdapter
 * API. Each row shows four captions from the view model and the matching values from the deposit
 * at that position. Tapping a row asks the view model to navigate for that position. A row view is
 * inflated on every call, and the private TextView fields only hold the views of the row built
 * last.
 */
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.DPNet;
using DorroVan;

namespace MelraTia.Droid.OtherComponents.DPNet.Adapters
{
    public class DpNetListAdapter : BaseAdapter
    {
        Activity _act;
        private readonly DPNetListViewModel _viewModel;
        private TextView _accountTitle;
        private TextView _account;
        private TextView _productTitle;
        private TextView _product;
        private TextView _balanceTitle;
        private TextView _balance;
        private TextView _expireDateTitle;
        private TextView _expireDate;
        private LinearLayout _container;

        public DpNetListAdapter(Activity act, DPNetListViewModel viewModel)
        {
            _act = act;
            _viewModel = viewModel;
        }

        /// <summary>
        /// A null DpNets gives an empty list.
        /// </summary>
        public override int Count => _viewModel.DpNets?.Count ?? 0;

        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the position itself, boxed as a Java object, not the deposit.
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            // A new row is inflated on every call, so the convertView passed in is not reused, and
            // each returned view carries exactly one click handler.
            view = _act.LayoutInflater.Inflate(Resource.Layout.DPNetListItem, null);
            // These fields are overwritten on each call and refer only to the most recent row.
            _accountTitle = view.FindViewById<TextView>(Resource.Id.account_title);
            _account = view.FindViewById<TextView>(Resource.Id.account);
            _productTitle = view.FindViewById<TextView>(Resource.Id.product_title);
            _product = view.FindViewById<TextView>(Resource.Id.product);
            _balanceTitle = view.FindViewById<TextView>(Resource.Id.balance_title);
            _balance = view.FindViewById<TextView>(Resource.Id.balance);
            _expireDateTitle = view.FindViewById<TextView>(Resource.Id.expire_date_title);
            _expireDate = view.FindViewById<TextView>(Resource.Id.expire_date);
            _container = view.FindViewById<LinearLayout>(Resource.Id.dpNetItemMainContainer);
            
            this._accountTitle.Text = this._viewModel.DPNetAccountTitle;
            this._productTitle.Text =  this._viewModel.DPNetProductTitle;
            this._balanceTitle.Text =  this._viewModel.DPNetBalanceTitle;
            this._expireDateTitle.Text =  this._viewModel.DPNetExpireDateTitle;
            this._account.Text = this._viewModel.DpNets[position].Conta;
            this._product.Text = this._viewModel.DpNets[position].ProdutoDescricao;
            // The balance is formatted from its string form with a euro symbol.
            this._balance.Text = VMFormatter.ToAmountFormat(this._viewModel.DpNets[position].SaldoContabilistico.ToString(), "€");
            // Shows a two-digit day and month and a four-digit year, separated by slashes.
            this._expireDate.Text = this._viewModel.DpNets[position].DataVencimento.ToString("dd/MM/yyyy");
            // The lambda captures this call's position, so each row navigates with its own index.
            _container.Click += (sender, args) =>
            {
                _viewModel.NavigateNext(position);
            };
            
            return view;
        }
    }
}
