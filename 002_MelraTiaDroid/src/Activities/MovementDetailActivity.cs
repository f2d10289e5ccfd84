/*
 * Movement detail list over MovementDetailViewModel, using the MyMovementDetailPage layout that
 * InsuranceDetailActivity also loads.
 */
using Android.App;
using Android.OS;
using MelraTia.App;
using MelraTia.Droid.OtherComponents;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "MovementDetailActivity")]
    public class MovementDetailActivity : BaseListActivity<MovementDetailViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.MyMovementDetailPage);

            base.OnCreate(bundle);
        }

    }
}
