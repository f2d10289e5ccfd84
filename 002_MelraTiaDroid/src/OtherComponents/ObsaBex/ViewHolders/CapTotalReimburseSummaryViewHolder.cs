/*
 * Shows one label and value pair of a reimbursement summary, with options to fade both texts or
 * set them in the medium sans-serif font.
 */
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace MelraTia.Droid.OtherComponents.ObsaBex.ViewHolders
{
    public class CapTotalReimburseSummaryViewHolder : RecyclerView.ViewHolder
    {
        LinearLayout _container;
        TextView _label;
        TextView _value;

        public CapTotalReimburseSummaryViewHolder(View itemView) : base(itemView)
        {
            _label = itemView.FindViewById<TextView>(Resource.Id.paymentSummaryLabelTv);
            _value = itemView.FindViewById<TextView>(Resource.Id.paymentSummaryValueTv);
        }

        public void Bind((string, string) infoData)
        {
            (string label, string value) = infoData;
            // The tuple's first item goes to the label and the second to the value.
            _label.Text = label;
            _value.Text = value;
        }

        public void SetFaded()
        {
            // An alpha of 0.4 draws both texts at 40% opacity.
            _label.Alpha = 0.4f;
            _value.Alpha = 0.4f;
        }

        public void SetTextStyleMedium()
        {
            _label.SetTypeface(Typeface.Create("sans-serif-medium", TypefaceStyle.Normal), TypefaceStyle.Normal);
            _value.SetTypeface(Typeface.Create("sans-serif-medium", TypefaceStyle.Normal), TypefaceStyle.Normal);
        }
    }
}
