/*
 * Activity that lists insurances through BaseListActivity with InsuranceViewModel. The insurances
 * layout is set before base.OnCreate runs.
 */
using Android.App;
using Android.OS;
using MelraTia.App;
using MelraTia.Droid.Activities;

namespace MelraTia.Droid.Fragments
{
    [Activity(Label = "InsuranceActivity")]
    public class InsuranceActivity : BaseListActivity<InsuranceViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.insurances);
            
            base.OnCreate(bundle);
        }
    }
}
