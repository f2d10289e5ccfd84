/*
 * Shows the view model's menu entries in a vertical RecyclerView whose adapter reads that view
 * model; each UpdateViewEvent is posted to the UI thread and rebinds every row. BugFraud runs
 * while the fragment is resumed, and the back navigation item is handed to the view model.
 */
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Core.ViewModels.ForMe;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.OtherComponents.Adapter;

namespace MelraTia.Droid.Fragments
{
    public class ForMeMenuFragment : BaseFragment<ForMeMenuViewModel>
    {
        private RecyclerView _recyclerView;
        private ForMeMenuAdapter _adapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = inflater.Inflate(Resource.Layout.formenu_layout, container, false);

            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.formenu_recyclerView);

            _adapter = new ForMeMenuAdapter(ViewModel, Activity);
            _recyclerView.SetAdapter(_adapter);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));

            // The handler is removed in OnDestroyView, so the view model does not keep a reference
            // to this fragment.
            ViewModel.UpdateViewEvent += UpdateViewEvent_Method;

            return view;
        }

        public override void OnDestroyView()
        {
            // Removed before the base teardown, so the event no longer reaches this fragment once
            // its view is gone.
            ViewModel.UpdateViewEvent -= UpdateViewEvent_Method;
            base.OnDestroyView();
        }

        public override void UpdateContent()
        {
            // Rebinds every row, since the event carries no detail of what changed.
            _adapter.NotifyDataSetChanged();
        }

        public override void DefineViewComponents()
        {
        }

        public override void BindClicks()
        {
        }

        private void UpdateViewEvent_Method()
        {
            // The adapter must be notified on the UI thread, so the update is posted there.
            Activity.RunOnUiThread(() =>
            {
                UpdateContent();
            });
        }

        public override void OnResume()
        {
            base.OnResume();
            BugFraudHelper.StartBugFraud(Activity);
        }

        public override void OnPause()
        {
            base.OnPause();
            BugFraudHelper.BugFraudSdk.Stop();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Returning true marks the back item as handled; any other item goes to the base
            // handler.
            if (item.ItemId == Resource.Id.btn_backNav)
            {
                ViewModel.NavigateBack();

                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
