/*
 * Shows the account picker step of a physical card request by filling a RecyclerView, inherited
 * from the base activity, with an adapter that reads from the view model.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Core.ViewModels.Cmd.Base;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest;
using MelraTia.Droid.Activities.Cmd.Base;
using MelraTia.Droid.OtherComponents.Cmd.Adapters;

namespace MelraTia.Droid.Activities.Cmd.PhysicalCardRequest
{
    [Activity(Label = "CmdPCRAssociateAccActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdPCRAssociateAccActivity : CmdBaseCRAssociateAccActivity<CmdPCRAssociateAccViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.cmd_pcr_general_conditions_activity);
            base.OnCreate(savedInstanceState);
            OverridePendingTransition(Resource.Animation.animate_scale_in, Resource.Animation.animate_slide_left_exit);
        }

        public override void DefineViewComponents()
        {
            // The base call runs before UpdateContent, which reads the inherited _recycler.
            base.DefineViewComponents();
            SetupView();
            UpdateContent();
        }

        public override void UpdateContent()
        {
            // The adapter and layout manager are created only on the first call. Later calls reuse
            // them, and NotifyDataSetChanged makes the list rebind every row from the view model.
            if (_recycler.GetAdapter() == null)
            {
                _recycler.SetAdapter(new CmdPCRAccountPickerAdapter(ViewModel));
                _recycler.SetLayoutManager(new LinearLayoutManager(this));
            }

            _recycler.GetAdapter().NotifyDataSetChanged();
        }
    }
}
