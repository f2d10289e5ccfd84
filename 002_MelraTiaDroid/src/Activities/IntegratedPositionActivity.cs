/*
 * Shows the integrated position as an expandable list. Its adapter is rebuilt from the view
 * model's data each time the view model raises UpdateViewEvent.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Droid.OtherComponents;
using Xamarin.Essentials;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "IntegratedPositionActivity")]
    public class IntegratedPositionActivity : BaseViewModelActivity<IntegratedPositionViewModel>
    {
        public ExpandableListView ListView { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.ContractedProductsTimelineMainPage);
            // Subscribed before base.OnCreate, so an update raised while the base sets up is
            // already handled.
            ViewModel.UpdateViewEvent += SetAdapter;
            base.OnCreate(bundle);
        }

        private void SetAdapter()
        {
            // Adapter work is marshalled to the UI thread, whichever thread raises the event; each
            // call builds a new adapter over ViewModel.DataList.
            RunOnUiThread(() =>
            {
                var adapter = new IntegratedPositionExpAdapter(this, ViewModel.DataList);

                ListView = FindViewById<ExpandableListView>(Resource.Id.stickyList);
                // A null indicator removes the default group expand arrow.
                ListView.SetGroupIndicator(null);
                ListView.SetAdapter(adapter);
                ListView.Clickable = true;
                adapter.NotifyDataSetChanged();
            });

        }

        /// <summary>
        /// All three overrides are empty; everything on this screen comes through SetAdapter.
        /// </summary>
        public override void DefineViewComponents()
        {
            
        }

        public override void UpdateContent()
        {
            
        }

        public override void BindClicks()
        {
            
        }

    }
}
