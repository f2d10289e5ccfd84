using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelraTia.Core.Utils;
using MelraTia.Droid.OtherComponents;
using DorroVan;

namespace MelraTia.Droid.Fragments
{
    public class PhysicalCardsFragment : Android.Support.V4.App.Fragment
    {
        public VMUIComponentList<VMListEntry> CardsList;
        public string TabName;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_teenCartoes, container, false);
            return view;
        }

        /// <summary>
        /// Android recreates fragments through a parameterless constructor, which this class does
        /// not have, so restoring from saved state is not possible with this constructor alone.
        /// </summary>
        public PhysicalCardsFragment(VMUIComponentList<VMListEntry> cardsList, string tabName)
        {
            CardsList = cardsList;
            TabName = tabName;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The adapter is rebuilt on each resume so the list reflects the current CardsList.
            SetAdapter();
        }

        public void SetAdapter()
        {
            if (CardsList == null)
                return;

            // View is set only after OnCreateView, so this must not be called before the view
            // exists.
            var listView = View.FindViewById<ListView>(Resource.Id.tee_cartoes_list);

            Activity.RunOnUiThread(() =>
            {
                listView.Adapter = new GenericAdapter(Activity, CardsList);
            });
        }
    }
}
