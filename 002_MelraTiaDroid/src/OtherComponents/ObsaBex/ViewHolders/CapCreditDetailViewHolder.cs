/*
 * Shows one credit detail as a label and value pair, with an option to set both texts in the
 * medium sans-serif font.
 */
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using DorroVan;

namespace MelraTia.Droid.OtherComponents.ObsaBex.ViewHolders
{
    public class CapCreditDetailViewHolder : RecyclerView.ViewHolder
    {
        LinearLayout _container;
        TextView _label;
        TextView _value;

        public CapCreditDetailViewHolder(View itemView) : base(itemView)
        {
            _label = itemView.FindViewById<TextView>(Resource.Id.creditDetailLabelTv);
            _value = itemView.FindViewById<TextView>(Resource.Id.creditDetailValueTv);
        }

        /// <summary>
        /// The first tuple item fills the label and the second fills the value.
        /// </summary>
        public void Bind((string, string) infoData) 
        {
            (string label, string value) = infoData;
            _label.Text = label;
            _value.Text = value;
        }

        public void SetTextStyleMedium()
        {
            // The medium weight comes from the family name, which is why both style arguments are
            // Normal.
            _label.SetTypeface(Typeface.Create("sans-serif-medium", TypefaceStyle.Normal), TypefaceStyle.Normal);
            _value.SetTypeface(Typeface.Create("sans-serif-medium", TypefaceStyle.Normal), TypefaceStyle.Normal);
        }
    }
}
