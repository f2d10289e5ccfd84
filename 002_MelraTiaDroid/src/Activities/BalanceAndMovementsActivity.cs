/*
 * Shows movement results as a list over BalanceAndMovementsViewModel; the result page layout is
 * set before the list base class runs its own OnCreate.
 */
using Android.App;
using Android.OS;
using MelraTia.App;
using MelraTia.Droid.OtherComponents;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "BalanceAndMovementsActivity")]
    public class BalanceAndMovementsActivity : BaseListActivity<BalanceAndMovementsViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.MovementsResultPage);

            base.OnCreate(bundle);
        }
        
    }
}
