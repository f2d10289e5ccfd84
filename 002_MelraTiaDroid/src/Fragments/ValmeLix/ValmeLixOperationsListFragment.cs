/*
 * Lists pending operations for authorisation. OnAttach gives the view model a BelraTorService
 * built from the application, OnCreate subscribes PropertyChanged to UpdateContent, and
 * OnCreateView inflates the layout and finds the list and the empty-state label. UpdateContent
 * shows the list with a fresh adapter when there are pending operations, and shows the label
 * otherwise.
 */
using MelraTia.Core.Application;
using MelraTia.Core.ViewModels.ValmeLix;
using MelraTia.Core.Models;
using MelraTia.Droid.Activities.ValmeLix;
using MelraTia.Droid.OtherComponents;
using MelraTia.Droid.OtherComponents.Adapter;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace MelraTia.Droid.Fragments.ValmeLix
{
    public class ValmeLixOperationsListFragment : BaseFragment<ValmeLixOperationsListViewModel>
    {
        View _rootView;
        RecyclerView _operationsList;
        TextView _noDataTv;


        public override void BindClicks()
        {
            
        }

        public override void DefineViewComponents()
        {
            _operationsList = _rootView.FindViewById<RecyclerView>(Resource.Id.valmelixPendigOperationsList);
            _noDataTv = _rootView.FindViewById<TextView>(Resource.Id.valmelixNoOperationsTxtView);
            // The empty-state text is set once, when the view is created.
            _noDataTv.Text = ViewModel.EmptyListLabel;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // UpdateContent runs on the thread that raises PropertyChanged.
            ViewModel.PropertyChanged += OnViewModelPropertyChanged;
        }

        private void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateContent();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _rootView = inflater.Inflate(Resource.Layout.fragment_valmelix_operations_list, container, false);
            DefineViewComponents();
            
            return _rootView;
        }

        public override void OnAttach(Android.Content.Context context)
        {
            base.OnAttach(context);
            // OnAttach precedes OnCreate, so the service is in place before the base queues
            // ViewDidLoad.
            ViewModel.I3DSecure = new BelraTorService(Activity.Application);
        }

        public override void UpdateContent()
        {
            // Property changes before the view exists are ignored. The base OnStart calls
            // UpdateContent again once it does.
            if (_operationsList == null)
                return;
            // A null Operations or an empty PendingOperations list both lead to the empty-state
            // label.
            if (_operationsList != null && ViewModel.Operations != null && ViewModel.Operations.PendingOperations.Count > 0)
            {
                _noDataTv.Visibility = ViewStates.Gone;
                _operationsList.Visibility = ViewStates.Visible;
                // Each update replaces both the adapter and the layout manager rather than
                // refreshing the existing adapter.
                _operationsList.SetAdapter(new ValmeLixPendingOperationsAdapter(ViewModel.Operations.PendingOperations, ViewModel.SelectItemEvent, ViewModel.AuthorizationTitleLabel));
                _operationsList.SetLayoutManager(new LinearLayoutManager(Activity));
            }
            else
            {
                _noDataTv.Visibility = ViewStates.Visible;
                _operationsList.Visibility = ViewStates.Gone;
            }
        }

        void SelectItem(ValmeLixPendingOperationData data)
        {
            ViewModel.SelectItem(data);
        }
    }
}
