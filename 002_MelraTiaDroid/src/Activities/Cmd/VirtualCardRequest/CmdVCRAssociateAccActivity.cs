/*
 * Account picker step of the virtual card request. The shared base activity supplies the recycler
 * and the large card image; this class loads its own layout, warms Glide's cache with the default
 * and debit card images, and binds a picker adapter over the view model. UpdateContent creates the
 * adapter only once, then on every call reloads the card image and refreshes the list on the UI
 * thread.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using MelraTia.Core.ViewModels.Cmd.VirtualCardRequest;
using MelraTia.Droid.Activities.Cmd.Base;
using MelraTia.Droid.OtherComponents.Cmd.Adapters;
using Com.Bumptech.Glide;

namespace MelraTia.Droid.Activities.Cmd.VirtualCardRequest
{
    [Activity(Label = "CmdVCRAssociateAccActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdVCRAssociateAccActivity : CmdBaseCRAssociateAccActivity<CmdVCRAssociateAccViewModel>
    {
        #region implemented CmdBaseActivity

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.cmd_vcr_associate_account_layout);
            base.OnCreate(savedInstanceState);

            OverridePendingTransition(Resource.Animation.right_in_left_out_animation, Resource.Animation.hold);

            Glide.With(this).AsBitmap().Load(ViewModel.DefaultCardImage).Preload();
            Glide.With(this).AsBitmap().Load(ViewModel.DebitImage).Preload();
        }

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            SetupView();
            UpdateContent();
        }

        public override void UpdateContent()
        {
            // _recycler comes from the base class; the null check makes repeated UpdateContent
            // calls reuse one adapter and one layout manager.
            if (_recycler.GetAdapter() == null)
            {
                CmdVCRAccountPickerAdapter adapter = new CmdVCRAccountPickerAdapter(ViewModel);
                _recycler.SetAdapter(adapter);
                _recycler.SetLayoutManager(new LinearLayoutManager(this));
            }
            RunOnUiThread(() =>
            {
                Glide.With(this).AsBitmap().Load(ViewModel.CardImageUrl).Into(_cmdBigCardImage);
                _recycler.GetAdapter().NotifyDataSetChanged();
            });
        }

        #endregion
    }
}
