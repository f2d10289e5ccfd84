/*
 * Shows the account selector as a list: the movements account selector layout is set, then the
 * generic list base class sets up the screen for its view model.
 */
using Android.App;
using Android.OS;
using MelraTia.App;
using MelraTia.Droid.OtherComponents;

namespace MelraTia.Droid.Activities
{
    [Activity(Label= "AccountSelectorActivity")]
    public class AccountSelectorActivity : BaseListActivity<AccountSelectorViewModel>
    {

        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.MovementsAccountSelectorPage);

            base.OnCreate(bundle);
        }
    }
}
