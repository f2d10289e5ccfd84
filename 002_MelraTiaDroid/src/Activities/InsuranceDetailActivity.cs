/*
 * Insurance detail list over InsuranceDetailViewModel; it reuses the MyMovementDetailPage layout
 * and the activity label of the movement detail screen.
 */
using Android.App;
using Android.OS;
using MelraTia.App;
using MelraTia.Droid.OtherComponents;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "MovementDetailActivity")]
    public class InsuranceDetailActivity : BaseListActivity<InsuranceDetailViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.MyMovementDetailPage);

            base.OnCreate(bundle);
        }

    }
}
