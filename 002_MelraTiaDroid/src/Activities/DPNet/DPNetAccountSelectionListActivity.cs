/*
 * Account list screen for DPNet that sets the toolbar title and subtitle from the view model and
 * closes through the view model's navigation service.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.App;

namespace MelraTia.Droid.Activities.DPNet
{
    [Activity(Label = "DPNetAccountSelectionListActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetAccountSelectionListActivity : BaseListActivity<AccountSelectorViewModel>
    {
        private Button _infoBtn;
        private Button _close;

        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.DpNet_list_accounts_view);

            base.OnCreate(bundle);

            FindViewById<TextView>(Resource.Id.toolbar_title_label).Text = ViewModel.Title;
            FindViewById<TextView>(Resource.Id.subtitle_title_label).Text = ViewModel.AssociateSubtitle;

            _close = FindViewById<Button>(Resource.Id.toolbar_bt_back);
            _infoBtn = FindViewById<Button>(Resource.Id.toolbar_bt_info);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // OnResume runs each time the activity returns to the foreground. Removing the handler
            // before adding it keeps exactly one CloseOnClick attached, so one tap navigates back
            // once.
            _close.Click -= CloseOnClick;
            _close.Click += CloseOnClick;
        }

        private void CloseOnClick(object sender, EventArgs e)
        {
            ViewModel.NavigationService.GoBack();
        }
    }
}
