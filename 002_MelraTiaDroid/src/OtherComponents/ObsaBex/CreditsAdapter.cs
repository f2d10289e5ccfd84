/*
 * Lists credit detail records, one row per record, built from view_cap_credits_template. The
 * description, debt amount and date label strings given to the constructor are passed unchanged to
 * every row's Bind, so all rows share those labels and only the record changes with position.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using meltania.Proxies.CAPronto;
using MelraTia.Droid.OtherComponents.ObsaBex.ViewHolders;

namespace MelraTia.Droid.OtherComponents.ObsaBex
{
    public class CreditsAdapter : RecyclerView.Adapter
    {
        private Context _context;
        private List<ContaCCOPorAdesaoParticularDetalhe> _credits;
        private string _descriptionLabelText;
        private string _debtAmountLabelText;
        private string _dateValueLabelText;
        private string _headerText;

        /// <summary>
        /// Label strings are fixed at construction, so showing different labels needs a new
        /// adapter.
        /// </summary>
        public CreditsAdapter(Context context, List<ContaCCOPorAdesaoParticularDetalhe> credits, string descriptionText, string debtAmountText, string dateValueText, string headerText)
        {
            _context = context;
            _credits = credits;
            _descriptionLabelText = descriptionText;
            _debtAmountLabelText = debtAmountText;
            _dateValueLabelText = dateValueText;
            _headerText = headerText;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            (holder as CapCreditsViewHolder).Bind(_credits[position], this._descriptionLabelText, this._debtAmountLabelText, _dateValueLabelText);
        }
        /// <summary>
        /// Every row uses the same layout and holder type regardless of viewType.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_cap_credits_template, parent, false);
            return new CapCreditsViewHolder(view);
        }

        /// <summary>
        /// A null credits list throws here, while an empty one gives no rows.
        /// </summary>
        public override int ItemCount => _credits.Count;
    }
}
