/*
 * Hosts the branch map fragment and passes the location permission result on to it.
 */
using Android.App;
using MelraTia.Droid.Fragments;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "BankBranchsMapActivity")]
    public class BankBranchsMapActivity : BaseActivity
    {
        BankBranchesMapFragment _bankMapFragment;
        protected override void OnCreate(global::Android.OS.Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_bankbranches_map);

            base.OnCreate(bundle);

            ActionBar.SetDisplayHomeAsUpEnabled(true);

            // The fragment is added only on a fresh start; after a recreation the restored one is reused.
            if (bundle == null)
            {
                _bankMapFragment = new BankBranchesMapFragment();
                SupportFragmentManager.BeginTransaction().Add(Resource.Id.nestedBankBranches, _bankMapFragment).Commit();
            }
            else
            {
                _bankMapFragment = SupportFragmentManager.FindFragmentById(Resource.Id.nestedBankBranches) as BankBranchesMapFragment;
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            if (_bankMapFragment == null)
                return;

            // InitLocation is called only for the fragment's own request code when exactly two
            // permissions came back and both were granted; any other result is ignored.
            if (requestCode == BankBranchesMapFragment.LocationRequestCode && grantResults.Length == 2
                                                                         && grantResults[0] == Android.Content.PM.Permission.Granted &&
                                                                         grantResults[1] == Android.Content.PM.Permission.Granted)
            {
                _bankMapFragment.InitLocation();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            _bankMapFragment = null;
        }
    }
}
