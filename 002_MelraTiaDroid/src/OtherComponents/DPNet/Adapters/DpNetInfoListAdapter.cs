/*
 * Shows a list of title/value pairs, binding each pair's first string as the title and its second
 * as the value of a DpNetInfoListViewHolder built from the integration list item layout.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.DPNet;
using MelraTia.Droid.OtherComponents.DPNet.ViewHolders;

namespace MelraTia.Droid.OtherComponents.DPNet.Adapters
{
    public class DpNetInfoListAdapter: RecyclerView.Adapter
    {
        private List<(string, string)> _items;
        public DpNetInfoListAdapter(List<(string, string)> items)
        {
            _items = items;
        }
        
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
          
            DpNetInfoListViewHolder vh = holder as DpNetInfoListViewHolder;


            var title = _items[position].Item1;
            var value = _items[position].Item2;
            // A holder of another type is left unbound. The pair has already been read at this
            // point, so the position must still be within range.
            if (vh == null) return;
            vh.Bind(title, value);

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.DPNetIntegrationListItem, parent, false);
            var vh = new DpNetInfoListViewHolder(view);

            return vh;

        }

        /// <summary>
        /// A null list gives no rows.
        /// </summary>
        public override int ItemCount => _items?.Count ?? 0;
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Every position is its own view type, so holders are reused only for the same position.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;
        }
    }
}
