/*
 * Holds the title and value TextViews of one info list row and writes a pair of strings into them.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace MelraTia.Droid.OtherComponents.DPNet.ViewHolders
{
    public class DpNetInfoListViewHolder: RecyclerView.ViewHolder
    {
        private readonly TextView _title;
        private readonly TextView _value;
        public DpNetInfoListViewHolder(View itemView) : base(itemView)
        {
            _title = itemView.FindViewById<TextView>(Resource.Id.dpNetListInfoItemTitle);
            _value = itemView.FindViewById<TextView>(Resource.Id.dpNetListInfoItemValue);
        }
        
        /// <summary>
        /// Both views are replaced on every call, so a recycled row shows no leftover text.
        /// </summary>
        public void Bind(string title, string value)
        {
            this._title.Text = title;
            this._value.Text = value;
        }
    }
}
