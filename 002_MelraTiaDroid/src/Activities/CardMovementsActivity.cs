/*
 * A card movements list that reads an isCreditMovements flag from the launching Intent and passes
 * it to the view model.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Droid.OtherComponents;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "CardMovementsActivity")]
    public class CardMovementsActivity : BaseListActivity<CardMovementsViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.CardMovementsPage);

            //Intent
            var intentBundle = Intent.Extras;
            // Set before base.OnCreate so the flag is in place when the base runs; the extra must
            // exist, since the bool cast fails on a missing value.
            ViewModel.AreCreditMovements = (bool)intentBundle.Get("isCreditMovements");

            base.OnCreate(bundle);
        }

        public override void BindClicks()
        {
            base.BindClicks();
                       
        }
    }
}
