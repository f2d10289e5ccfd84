/*
 * Base for dialog fragments backed by a command view model. Each instance creates its own T and
 * passes the Android lifecycle on to the view model's ViewDidLoad, ViewWillAppear, ViewDidAppear
 * and ViewWillDisappear. It calls UpdateContent whenever the view model raises PropertyChanged.
 * ViewDidLoad is started as a background task in OnCreate, and OnResume waits for that task before
 * reporting ViewDidAppear.
 */
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Droid.Fragments.Cmd.Base
{
    public abstract class BaseCmdDialogFragment<T> : DialogFragment where T : CmdBaseViewModel, new()
    {
        protected View _rootView;
        protected Button _continueButton;
        public T ViewModel;

        private Task _didLoadTask;
        
        public abstract void UpdateContent();

        public BaseCmdDialogFragment()
        {
            ViewModel = new T();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            Activity.Title = ((BaseViewModel) ViewModel).Title ?? string.Empty;
            base.OnCreate(savedInstanceState);

            HasOptionsMenu = true;

            // The task is kept in a field so OnResume can await it. Without that wait,
            // ViewDidAppear could run before loading finishes.
            _didLoadTask = Task.Run(DidLoadLocal);

            ViewModel.PropertyChanged += ViewModelPropertyChanged;
        }

        private async Task DidLoadLocal()
        {
            await ViewModel.ViewDidLoad();
        }

        public virtual void ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateContent();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            DefineViewComponents();

            return view;
        }

        public override void OnStart()
        {
            base.OnStart();
            // Lifecycle notifications are queued on thread-pool threads, so view model work does
            // not run on the UI thread.
            ThreadPool.QueueUserWorkItem(obj => {
                ViewModel.ViewWillAppear();
            });
        }

        public override void OnResume()
        {
            base.OnResume();
            ThreadPool.QueueUserWorkItem(async obj => {
                await _didLoadTask;
                ViewModel.ViewDidAppear();
            });
        }

        public override void OnPause()
        {
            base.OnPause();
            ThreadPool.QueueUserWorkItem(obj => {
                ViewModel.ViewWillDisappear();
            });
        }

        /// <summary>
        /// Subclasses must assign _rootView before this runs, because the base class never sets it.
        /// </summary>
        public virtual void DefineViewComponents()
        {
            _continueButton = _rootView.FindViewById<Button>(Resource.Id.buttonContinue);
        }
    }
}
