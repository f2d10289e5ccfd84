/*
 * Renders the deposit detail screen as one RecyclerView: a header table at position 0, then the
 * movements grouped by section, each group opened by a title row. The grouped DPMovements are
 * flattened into a list in which a null marks the start of each section. Every position after the
 * header maps to index position-1 in that list. Counting and row-type decisions read the flattened
 * list, so ItemCount must be evaluated before GetItemViewType or binding. Tapping a movement turns
 * its flat index back into a section number and an index within that section for the view model.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using AlriTo.Core.Framework.Proxies.DPNet;
using MelraTia.Core.Models;
using MelraTia.Core.ViewModels.DPNet;
using MelraTia.Droid.OtherComponents.DPNet.ViewHolders;
using DorroVan;

namespace MelraTia.Droid.OtherComponents.DPNet.Adapters
{
    public class DpNetDetailAdapter: RecyclerView.Adapter
    {
        private readonly Context _context;
        private readonly DPNetDetailViewModel _viewModel;
        /// <summary>
        /// Rebuilt on every ItemCount read. GetItemViewType, binding and the click handlers all
        /// index into it, and its null entries stand for section titles.
        /// </summary>
        private List<MovimentoDetalhe> _flattenedList;
        /// <summary>
        /// Remembers the handler attached to each movement container, so a recycled view can drop
        /// that handler before getting the one for its new row.
        /// </summary>
        private readonly Dictionary<View, System.EventHandler> _containerClickHandlers = new Dictionary<View, System.EventHandler>();

        public override int ItemCount
        {
            get
            {
                // Example: entries A with two movements and B with one flatten to [null, a1, a2,
                // null, b1], which gives six rows once the header is counted.
                _flattenedList = GetFlattenedList();

                // With no movements, only the header table row exists.
                if (_flattenedList == null) return 1;
                else return _flattenedList.Count + 1;
            } 
        }

        public DpNetDetailAdapter(Context context, DPNetDetailViewModel viewModel)
        {
            _context = context;
            _viewModel = viewModel;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Positions after the header are shifted down by one to index the flattened list.
            switch (this.GetItemViewType(position))
            {
                case 0:
                    this.SetTableViewHolderData(holder as DPNetDetailTableViewHolder);
                    break;
                case 1:
                    this.SetMovementSectionViewHolderData(holder as DPNetDetailMovementSectionViewHolder,  position-1);
                    break;
                case 2:
                    // Skips binding a movement when the view model has no movements at that
                    // moment.
                    if (_viewModel.DPMovements == null)
                        break;
                    this.SetMovementViewHolderData(holder as DPNetDetailListItemViewHolder, position-1);
                    break;
            }
        }

        /// <summary>
        /// The second argument is the view type that RecyclerView passes in, despite its parameter
        /// name.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int position)
        {
            // Cases 0, 1 and 2 must line up with the values GetItemViewType returns for table,
            // section title and list item. Any other type gets no holder.
            switch (position)
            {
                case 0:
                {
	                var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.TransactionTableLayout, parent, false);
                    var vh = new DPNetDetailTableViewHolder(view);
                    return vh;
                }
                case 1:
                {
	                var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.DPNetDetailMovementSection, parent, false);
                    var vh = new DPNetDetailMovementSectionViewHolder(view);
                    return vh;
                }
                case 2:
                {
	                var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.DPNetDetailListItem, parent, false);
                    var vh = new DPNetDetailListItemViewHolder(view);
                    return vh;
                }
                default:
	                return null;
            }
        }

        public override int GetItemViewType(int position)
        {
            // Position 0 is always the table. After that, a null flattened entry means a section
            // title and anything else means a movement.
            if (position == 0) 
                return (int) DPNetDetailListItemViewType.Table;
            else if (_flattenedList[position - 1] == null)
                return (int) DPNetDetailListItemViewType.SectionTitle;
            else
                return (int) DPNetDetailListItemViewType.ListItem;
        }

        private void SetTableViewHolderData(DPNetDetailTableViewHolder vh)
        {
	        // Without info, no table text is set. When InfoList is present it needs at least nine
	        // entries, each with a label in Item1 and a value in Item2.
	        if (_viewModel.InfoList == null) 
		        return;
	        
	        vh.DpNetOwnerLabel.Text = _viewModel.InfoList[0].Item1;
	        vh.DpNetAgencyLabel.Text = _viewModel.InfoList[1].Item1;
	        vh.DpNetAccountLabel.Text = _viewModel.InfoList[2].Item1;
	        vh.DpNetConstitutionDateLabel.Text = _viewModel.InfoList[3].Item1;
	        vh.DpNetDueDateLabel.Text = _viewModel.InfoList[4].Item1;
	        vh.DpNetDeadlineLabel.Text = _viewModel.InfoList[5].Item1;
	        vh.DpNetTanbLabel.Text = _viewModel.InfoList[6].Item1;
	        vh.DpNetPaymentLabel.Text = _viewModel.InfoList[7].Item1;
	        vh.DpNetRenovationLabel.Text = _viewModel.InfoList[8].Item1;
	        vh.DpNetRenovation.Text = _viewModel.InfoList[8].Item2;
	        vh.DpNetPayment.Text = _viewModel.InfoList[7].Item2;
	        vh.DpNetTanb.Text = _viewModel.InfoList[6].Item2;
	        vh.DpNetDeadline.Text = _viewModel.InfoList[5].Item2;
	        vh.DpNetDueDate.Text = _viewModel.InfoList[4].Item2;
	        vh.DpNetConstitutionDate.Text = _viewModel.InfoList[3].Item2;
	        vh.DpNetAccount.Text = _viewModel.InfoList[2].Item2;
	        vh.DpNetAgency.Text = _viewModel.InfoList[1].Item2;
	        vh.DpNetOwner.Text = _viewModel.InfoList[0].Item2;
        }
        
        private void SetMovementViewHolderData(DPNetDetailListItemViewHolder vh, int position)
        {
	        // Detaching the old handler first keeps a reused container from also firing for the
	        // row it showed before.
	        if (_containerClickHandlers.TryGetValue(vh.DpNetMovementContainer, out var previousClick))
		        vh.DpNetMovementContainer.Click -= previousClick;
	        var click = OnClick(position);
	        _containerClickHandlers[vh.DpNetMovementContainer] = click;
	        vh.DpNetMovementContainer.Click += click;
	        
	        var item = _flattenedList[position];
	        vh.DpNetMovementDescription.Text = item.Descricao;
	        vh.DpNetMovementAmount.Text = VMFormatter.ToAmountFormat(item.Importancia);
        }
        
        private void SetMovementSectionViewHolderData(DPNetDetailMovementSectionViewHolder vh, int position)
        {
	        // The title comes from the section's ordinal, not its flat index: flat index 3 in the
	        // example list is section 1.
	        var realSectionPos = CalculateRealSectionPos(position);
	        vh.DpNetMovementDate.Text = _viewModel.GetSectionTitleFrom(realSectionPos);
        }

        private System.EventHandler OnClick(int position)
        {
	        // The section and index are worked out when the tap happens, against the flattened
	        // list as it is at that time.
	        return (sender, args) =>
	        {
		        // For a2 at flat index 2 the section is 0 and the index within it is 1, so
		        // NavigateNext(0, 1) runs. A -1 from either lookup cancels navigation.
		        var sectionPos = GetSectionFrom(position);
		        if (sectionPos == -1)
			        return;
		        
		        var fixedPos = GetFixedPositionFrom(position);
		        if (fixedPos == -1)
			        return;
		        
		        _viewModel.NavigateNext(sectionPos, fixedPos);
	        };
        }

        private int GetSectionFrom(int position)
        {
	        // Walks back to the nearest section marker at or before the position and returns that
	        // section's ordinal.
	        for (int i = position; i >= 0; i--)
		        if (_flattenedList[i] == null)
			        return CalculateRealSectionPos(i);
	        return -1;
        }
        
        private int CalculateRealSectionPos(int position)
        {
	        // Starting at -1 makes the first marker section 0. From flat index 3 in [null, a1, a2,
	        // null, b1], the markers at 3 and 0 give 1.
	        var counter = -1;
	        for (int i = position; i >= 0; i--)
		        if (_flattenedList[i] == null)
			        counter++;
	        return counter;
        }
        
        private int GetFixedPositionFrom(int position)
        {
	        // Returns the distance past the nearest marker minus one: b1 at flat index 4 with its
	        // marker at 3 gives 0.
	        for (int i = position; i >= 0; i--) 
		        if (_flattenedList[i] == null)
			        return position - i - 1;
	        return -1;
        }

        private List<MovimentoDetalhe> GetFlattenedList()
        {
	        // A null source makes ItemCount report only the header row.
	        var source = _viewModel.DPMovements;
	        if (source == null) 
		        return null;

	        // Each dictionary entry contributes a null marker followed by its movements, in the
	        // order DPMovements enumerates them.
	        var list = new List<MovimentoDetalhe>();
	        foreach (var entry in source)
	        {
		        list.Add(null);
		        list.AddRange(entry.Value);
	        }
	        return list;
        }
    }
}
