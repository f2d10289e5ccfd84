/*
 * Shows one credit in a list: its account, counter description, debt amount, and the date and
 * value of the next installment, each beside a label supplied by the caller. Amounts and the date
 * are formatted through VMFormatter. Tapping the row restyles its background and tells the hosting
 * credits activity which position was pressed.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using meltania.Proxies.CAPronto;
using MelraTia.Droid.Activities;
using DorroVan;

namespace MelraTia.Droid.OtherComponents.ObsaBex.ViewHolders
{
    public class CapCreditsViewHolder : RecyclerView.ViewHolder
    {
        LinearLayout _container;
        /// <summary>
        /// Public so code outside the holder can change the divider, for example hide it on a row.
        /// </summary>
        public View Divider;

        TextView _loanIdTv;
        TextView _descriptionLabel;
        TextView _descriptionValue;
        TextView _debtAmountLabel;
        TextView _debtAmountValue;
        TextView _dateAmountInstallmentLabel;
        TextView _dateInstallmentValue;
        TextView _amountInstallmentValue;

        public CapCreditsViewHolder(View itemView) : base(itemView)
        {
            _container = itemView.FindViewById<LinearLayout>(Resource.Id.capRootLL);
            Divider = itemView.FindViewById<View>(Resource.Id.capDividerV);
            _loanIdTv = itemView.FindViewById<TextView>(Resource.Id.capLoanIdTv);
            _descriptionLabel = itemView.FindViewById<TextView>(Resource.Id.capDescriptionLabelTv);
            _descriptionValue = itemView.FindViewById<TextView>(Resource.Id.capDescriptionValueTv);
            _debtAmountLabel = itemView.FindViewById<TextView>(Resource.Id.capDebtAmountLabelTv);
            _debtAmountValue = itemView.FindViewById<TextView>(Resource.Id.capDebtAmountValueTv);
            _dateAmountInstallmentLabel = itemView.FindViewById<TextView>(Resource.Id.capDateAmountInstallmentTv);
            _dateInstallmentValue = itemView.FindViewById<TextView>(Resource.Id.capDateAmountInstallmentValueTv);
            _amountInstallmentValue = itemView.FindViewById<TextView>(Resource.Id.capAmountInstallmentValueTv);

            itemView.Click += ItemViewClick;
        }

        void ItemViewClick(object sender, EventArgs e)
        {
            // Restyles the pressed row before handing its position over. The context must be a
            // CAProntoCreditsActivity. AdapterPosition is the row's current place in the adapter,
            // which can differ from where it was first bound.
            _container.SetBackgroundResource(Resource.Drawable.layout_default_style);
            (ItemView.Context as CAProntoCreditsActivity).ItemPressed(AdapterPosition);
        }

        public void Bind(ContaCCOPorAdesaoParticularDetalhe capCredit,
                         string descriptionText, string debtAmountText, string dateValueText)
        {
            // Values come from the credit record and labels from the three text arguments, so one
            // holder serves any label wording.
            _loanIdTv.Text = capCredit.Conta;
            _descriptionValue.Text = capCredit.DescricaoBalcao;
            _debtAmountValue.Text = VMFormatter.ToAmountFormat(capCredit.MontanteDivida);
            _dateInstallmentValue.Text = VMFormatter.Date(capCredit.DataProximaPrestacao);
            _amountInstallmentValue.Text = VMFormatter.ToAmountFormat(capCredit.ValorProximaPrestacao);

            _descriptionLabel.Text = descriptionText;
            _debtAmountLabel.Text = debtAmountText;
            _dateAmountInstallmentLabel.Text = dateValueText;
        }
    }
}
