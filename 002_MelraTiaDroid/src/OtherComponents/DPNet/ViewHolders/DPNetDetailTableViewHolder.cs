/*
 * Holds the header table of the deposit detail list as nine label/value pairs of TextViews, each
 * found once by id when the holder is created.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace MelraTia.Droid.OtherComponents.DPNet.ViewHolders
{
    public class DPNetDetailTableViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Caption views, filled by the adapter from Item1 of the InfoList entries in this order:
        /// index 0 for owner through index 8 for renovation.
        /// </summary>
        public TextView DpNetOwnerLabel;
        public TextView DpNetAgencyLabel;
        public TextView DpNetAccountLabel;
        public TextView DpNetConstitutionDateLabel;
        public TextView DpNetDueDateLabel;
        public TextView DpNetDeadlineLabel;
        public TextView DpNetTanbLabel;
        public TextView DpNetPaymentLabel;
        public TextView DpNetRenovationLabel;
        /// <summary>
        /// Value views, filled from Item2 of the same InfoList entries as the matching captions.
        /// </summary>
        public TextView DpNetOwner;
        public TextView DpNetAgency;
        public TextView DpNetAccount;
        public TextView DpNetConstitutionDate;
        public TextView DpNetDueDate;
        public TextView DpNetDeadline;
        public TextView DpNetTanb;
        public TextView DpNetPayment;
        public TextView DpNetRenovation;

        /// <summary>
        /// The lookup order does not matter, since each field is tied to its own id. A missing id
        /// leaves that field null.
        /// </summary>
        public DPNetDetailTableViewHolder(View view) : base(view)
        {
            DpNetOwnerLabel = view.FindViewById<TextView>(Resource.Id.dpNetOwnerLabel);
            DpNetAgencyLabel = view.FindViewById<TextView>(Resource.Id.dpNetAgencyLabel);
            DpNetAccountLabel = view.FindViewById<TextView>(Resource.Id.dpNetAccountLabel);
            DpNetConstitutionDateLabel = view.FindViewById<TextView>(Resource.Id.dpNetConstitutionDateLabel);
            DpNetDueDateLabel = view.FindViewById<TextView>(Resource.Id.dpNetDueDateLabel);
            DpNetDeadlineLabel = view.FindViewById<TextView>(Resource.Id.dpNetDeadlineLabel);
            DpNetTanbLabel = view.FindViewById<TextView>(Resource.Id.dpNetTanbLabel);
            DpNetPaymentLabel = view.FindViewById<TextView>(Resource.Id.dpNetPaymentLabel);
            DpNetRenovationLabel = view.FindViewById<TextView>(Resource.Id.dpNetRenovationLabel);
            DpNetRenovation = view.FindViewById<TextView>(Resource.Id.dpNetRenovation);
            DpNetPayment = view.FindViewById<TextView>(Resource.Id.dpNetPayment);
            DpNetTanb = view.FindViewById<TextView>(Resource.Id.dpNetTanb);
            DpNetDeadline = view.FindViewById<TextView>(Resource.Id.dpNetDeadline);
            DpNetDueDate = view.FindViewById<TextView>(Resource.Id.dpNetDueDate);
            DpNetConstitutionDate = view.FindViewById<TextView>(Resource.Id.dpNetConstitutionDate);
            DpNetAccount = view.FindViewById<TextView>(Resource.Id.dpNetAccount);
            DpNetAgency = view.FindViewById<TextView>(Resource.Id.dpNetAgency);
            DpNetOwner = view.FindViewById<TextView>(Resource.Id.dpNetOwner);
        }
    }
}
