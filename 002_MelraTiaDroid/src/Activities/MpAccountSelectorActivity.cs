using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using MelraTia.App;
using MelraTia.Droid.Utils;
using System;
using MelraTia.Droid.Adapters;
using Android.Graphics;
using Android.Content;
using AlriTo.Core.ViewModel;
using AlriTo.Core.Utils;

namespace MelraTia.Droid.Activities
{
    /// <summary>
    /// The account selector page activity class representing the account selector view.
    /// </summary>
    [Activity(Label = "MpAccountSelectorActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpAccountSelectorActivity : BaseListActivity<AccountSelectorViewModel>
    {
        private ImageButton _close; 
        
        /// <summary>
        /// Called when the view is loaded, intializes the ViewModel.
        /// </summary>
        /// <param name="bundle">Bundle for the page intent.</param>
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.activity_mp_account_selector);

            // The title and subtitle are copied once, after base setup.
            base.OnCreate(bundle);

            FindViewById<TextView>(Resource.Id.mpAccountSelectorTitle).Text = ViewModel.Title;
            FindViewById<TextView>(Resource.Id.mpAccountSelectorSubtitle).Text = ViewModel.AssociateSubtitle;

            _close = FindViewById<ImageButton>(Resource.Id.buttonClose);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Removing the handler before adding it keeps exactly one handler, however often
            // OnResume runs.
            _close.Click -= CloseOnClick;
            _close.Click += CloseOnClick;
        }

        private void CloseOnClick(object sender, EventArgs e)
        {
            // Closing goes back through the navigation service instead of finishing the activity
            // directly.
            ViewModel.NavigationService.GoBack();
        }
    }
}
