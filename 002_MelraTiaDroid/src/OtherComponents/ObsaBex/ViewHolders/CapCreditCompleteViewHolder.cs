/*
 * Shows one label and value pair as a row, with an option to switch both texts to the medium
 * sans-serif font.
 */
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using DorroVan;

namespace MelraTia.Droid.OtherComponents.ObsaBex.ViewHolders
{
    public class CapCreditCompleteViewHolder : RecyclerView.ViewHolder
    {
        LinearLayout _container;
        TextView _label;
        TextView _value;

        public CapCreditCompleteViewHolder(View itemView) : base(itemView)
        {
            _label = itemView.FindViewById<TextView>(Resource.Id.ExpiredOperationLabelTV);
            _value = itemView.FindViewById<TextView>(Resource.Id.ExpiredOperationValueTV);
        }

        /// <summary>
        /// The tuple's first item is the label and the second is the value.
        /// </summary>
        public void Bind((string, string) infoData)
        {
            (string label, string value) = infoData;
            _label.Text = label;
            _value.Text = value;
        }

        public void SetTextStyleMedium()
        {
            // The font family carries the weight, so the style argument stays Normal.
            _label.SetTypeface(Typeface.Create("sans-serif-medium", TypefaceStyle.Normal), TypefaceStyle.Normal);
            _value.SetTypeface(Typeface.Create("sans-serif-medium", TypefaceStyle.Normal), TypefaceStyle.Normal);
        }
    }
}
