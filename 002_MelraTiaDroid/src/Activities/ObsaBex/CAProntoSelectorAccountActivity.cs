/*
 * Account picker built on BaseListActivity. After the layout is set, DefineViewComponents copies
 * the title and subtitle from the view model straight into their labels, keeping no fields for
 * them. It also wires the close icon to the navigation service's GoBack.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.ObsaBex
{
    [Activity(Label = "CAProntoSelectorAccountActivity", Theme = "@style/CAProntoThemeNoActionBar")]
    public class CAProntoSelectorAccountActivity : BaseListActivity<CapAccountSelectorViewModel>
    {
        ImageView _close;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_capronto_contracting_selector_account);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            // These texts are set once, at lookup time, so later view-model changes don't reach
            // them from here.
            FindViewById<TextView>(Resource.Id.textview_capronto_selector_account_title).Text = ViewModel.Title;
            FindViewById<TextView>(Resource.Id.textview_capronto_selector_account_subtitle).Text = ViewModel.AssociateSubtitle;
            _close = FindViewById<ImageView>(Resource.Id.imageview_capronto_selector_account_close);
            _close.Click += (object sender, System.EventArgs args) => ViewModel.NavigationService.GoBack();
        }
    }
}
