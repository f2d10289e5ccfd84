/*
 * Shows a transaction menu as two titled sections, each a vertical RecyclerView whose rows come
 * from the view model's menu sections. The views are built directly from OnCreateView through
 * DefineViewComponents, so the view model has to be available when the view is inflated.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.ViewModels.Transactions;
using MelraTia.Droid.OtherComponents.Adapter;

namespace MelraTia.Droid.Fragments
{
    public class TransactionMenuFragment : BaseFragment<TransactionMenuViewModel>
    {
        View _rootView;
        TextView _titleSection;
        TextView _titleSection2;
        RecyclerView _sectionRecyclerView1;
        RecyclerView _sectionRecyclerView2;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _rootView = inflater.Inflate(Resource.Layout.fragment_new_transaction_menu, container, false);

            DefineViewComponents();

            return _rootView;
        }

        public override void UpdateContent()
        {
        }

        public override void BindClicks()
        {
        }

        /// <summary>
        /// Requires at least two menu sections, since both index 0 and index 1 are read.
        /// </summary>
        public override void DefineViewComponents()
        {
            _titleSection = _rootView.FindViewById<TextView>(Resource.Id.title_section_1);

            _sectionRecyclerView1 = _rootView.FindViewById<RecyclerView>(Resource.Id.section_one_recyclerview);
            // Both adapters get the full section list; the last argument picks which section's
            // rows they show, 0 here and 1 for the second list.
            _sectionRecyclerView1.SetAdapter(new TransactionMenuAdapter(ViewModel.MenuSections, Activity, 0));
            // A LinearLayoutManager lays the rows out in one vertical scrolling column.
            _sectionRecyclerView1.SetLayoutManager(new LinearLayoutManager(Activity));

            _titleSection.Text = ViewModel.MenuSections[0].SectionTitle;


            _titleSection2 = _rootView.FindViewById<TextView>(Resource.Id.title_section_2);

            _sectionRecyclerView2 = _rootView.FindViewById<RecyclerView>(Resource.Id.section_two_recyclerview);
            _sectionRecyclerView2.SetAdapter(new TransactionMenuAdapter(ViewModel.MenuSections, Activity, 1));
            _sectionRecyclerView2.SetLayoutManager(new LinearLayoutManager(Activity));

            _titleSection2.Text = ViewModel.MenuSections[1].SectionTitle;

        }
    }
}
