/*
 * Holds one RecyclerView row whose txtTitle text is set to the string passed to Bind each time the
 * row is reused.
 */
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;

namespace MelraTia.Droid.OtherComponents.Cmd.ViewHolders
{
    public class CmdOnBoardingBenefitsViewHolder : RecyclerView.ViewHolder
    {
        TextView _title;
        public CmdOnBoardingBenefitsViewHolder(View itemView) : base(itemView)
        {
            _title = itemView.FindViewById<TextView>(Resource.Id.txtTitle);
        }
        public void Bind(string title)
        {
            _title.Text = title;
        }
    }
}
