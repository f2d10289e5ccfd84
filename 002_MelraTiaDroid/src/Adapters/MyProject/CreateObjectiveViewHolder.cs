/*
 * Holds the views of the objectives list's header row: a create-objective button with its label
 * and layout, a numbers block and a warning block. Each view is looked up once in the constructor.
 * The adapter then fills the texts and shows either the numbers block or the warning block,
 * depending on how many goals exist.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using FFImageLoading.Views;

namespace MelraTia.Droid.Adapters.MyProject
{
    public class CreateObjectiveViewHolder : RecyclerView.ViewHolder
    {
        public LinearLayout CreateObjectiveLayout;
        public ImageView CreateObjectiveButton;
        public TextView CreateObjectiveText;

        public LinearLayout NumbersLayout;
        public TextView NumbersText1;
        public TextView NumbersText2;

        public LinearLayout WarningLayout;
        public TextView WarningText1;
        public TextView WarningText2;

        /// <summary>
        /// FindViewById returns null for an id missing from the inflated layout, and binding would
        /// then fail on that field.
        /// </summary>
        public CreateObjectiveViewHolder(View itemView) : base(itemView)
        {
            CreateObjectiveText = itemView.FindViewById<TextView>(Resource.Id.createObjective_text);
            CreateObjectiveButton = itemView.FindViewById<ImageView>(Resource.Id.createObjective_button);
            CreateObjectiveLayout = itemView.FindViewById<LinearLayout>(Resource.Id.createObjective_layout);

            NumbersLayout = itemView.FindViewById<LinearLayout>(Resource.Id.goals_numbers);
            WarningLayout = itemView.FindViewById<LinearLayout>(Resource.Id.goals_warning);

            NumbersText1 = itemView.FindViewById<TextView>(Resource.Id.goals_numbers_text1);
            NumbersText2 = itemView.FindViewById<TextView>(Resource.Id.goals_numbers_text2);

            WarningText1 = itemView.FindViewById<TextView>(Resource.Id.goals_warning_text1);
            WarningText2 = itemView.FindViewById<TextView>(Resource.Id.goals_warning_text2);

        }
    }
}
