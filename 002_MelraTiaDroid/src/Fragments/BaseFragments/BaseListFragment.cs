/*
 * List fragment that refills a ListView whenever its view model raises UpdateViewEvent. It
 * subscribes in OnAttach and unsubscribes in OnDetach. Each event queues SetAdapter on the thread
 * pool, which builds a GenericAdapter over DataList and assigns it to the contectList ListView on
 * the UI thread. The three base hooks are left empty.
 */
using System.Threading;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Droid.OtherComponents;

namespace MelraTia.Droid.Fragments.BaseFragments
{
    public class BaseListFragment<T> : BaseFragment<T> where T : BrilaTia, new()
    {
        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            // This is paired with the removal in OnDetach. Attaching again without a detach in
            // between would subscribe the handler twice, and each event would then rebuild the
            // adapter twice.
            ViewModel.UpdateViewEvent += UpdateViewEvent_Method;
        }

        public override void OnDetach()
        {
            base.OnDetach();
            ViewModel.UpdateViewEvent -= UpdateViewEvent_Method;
        }

        /// <summary>
        /// Uses the fragment's View, so an update arriving before OnCreateView or after the view is
        /// destroyed is skipped.
        /// </summary>
        void SetAdapter()
        {
            // The adapter is built on the calling pool thread before the view check, and only the
            // assignment is moved to the UI thread.
            GenericAdapter customAdapter = new GenericAdapter(Activity, ViewModel.DataList);

            View view = View;
            if (view == null)
                return;

            ListView listView = view.FindViewById<ListView>(Resource.Id.contectList);

            Activity.RunOnUiThread(() =>
            {
                listView.Adapter = customAdapter;
            });
        }

        public override void DefineViewComponents()
        {
        }
        public override void UpdateContent()
        {
        }
        public override void BindClicks()
        {
        }
        void UpdateViewEvent_Method()
        {
            // The handler may fire on any thread, so the work is queued and SetAdapter marshals
            // the ListView change itself.
            System.Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                SetAdapter();
            });
        }
    }
}
