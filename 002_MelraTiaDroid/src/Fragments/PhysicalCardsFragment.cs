/*
 * Shows a list of card entries under a tab name, putting a GenericAdapter over CardsList each time
 * the fragment resumes. The list and tab name come through the two-argument constructor.
 */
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
        /// Android recreates fragments through the parameterless constructor, so a restored
        /// fragment has no CardsList or TabName until they are assigned again.
        /// </summary>
        public PhysicalCardsFragment()
        {
        }

        public PhysicalCardsFragment(VMUIComponentList<VMListEntry> cardsList, string tabName)
        {
            CardsList = cardsList;
            TabName = tabName;
        }

        public override void OnResume()
        {
            base.OnResume();
            SetAdapter();
        }

        /// <summary>
        /// Needs the view to exist, which holds when called from OnResume; with no CardsList
        /// nothing is bound and the list stays empty.
        /// </summary>
        public void SetAdapter()
        {
            if (CardsList == null)
                return;

            var listView = View.FindViewById<ListView>(Resource.Id.tee_cartoes_list);

            Activity.RunOnUiThread(() =>
            {
                // A new adapter is set on every resume, so the list is rebuilt from the current
                // CardsList contents.
                listView.Adapter = new GenericAdapter(Activity, CardsList);
            });
        }
    }
}
