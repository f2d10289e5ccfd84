/*
 * Final DPNet contract screen that fills an info list and the contact, banner and document texts
 * from the view model. Each of the three document links calls GoToDocument with its own
 * DpNetObDocType, and Continue calls NavigateNext. UpdateContent rebuilds the list and refreshes
 * the title and info texts. The empty OnBackPressed keeps the system back key from leaving the
 * screen.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Droid.Activities.Base;
using MelraTia.Core.Enum;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.OtherComponents.DPNet.Adapters;
using MelraTia.App;
using MelraTia.Core.ViewModels.DPNet;

namespace MelraTia.Droid.Activities.DPNet
{
    [Activity(Label = "DPNetContractCompleteActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetContractCompleteActivity : DPNetBaseActivity<DPNetContractCompleteViewModel>
    {
        //UI components
        private AppCompatTextView _title;

        private Button _continueButton;

        private TextView _info;
        private TextView _generalConditions;
        private TextView _finPre;
        private TextView _fid;
        private TextView _docInfo;
        private TextView _bannerInfo;

        //RecyclerView
        private RecyclerView _recycler;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetSoftInputMode(SoftInput.AdjustResize);

            SetContentView(Resource.Layout.fragment_dp_net_contr_compl);

            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _title = FindViewById<AppCompatTextView>(Resource.Id.toolbar_title_label);
            _continueButton = FindViewById<Button>(Resource.Id.fragment_dp_net_contr_compl_button);

            _recycler = FindViewById<RecyclerView>(Resource.Id.fragment_dp_net_contr_compl_info_list);

            _docInfo = FindViewById<TextView>(Resource.Id.fragment_dp_net_contr_compl_contact_banner);
            _info = FindViewById<TextView>(Resource.Id.fragment_dp_net_contr_compl_contact_info_tv);
            _generalConditions = FindViewById<TextView>(Resource.Id.fragment_dp_net_contr_compl_general_conditions_tv);
            _finPre = FindViewById<TextView>(Resource.Id.fragment_dp_net_contr_compl_fin_pre_tv);
            _fid = FindViewById<TextView>(Resource.Id.fragment_dp_net_contr_compl_fid_tv);
            _bannerInfo = FindViewById<TextView>(Resource.Id.fragment_dp_net_contr_compl_info_banner);
            SetupView();
        }

        private void SetupView()
        {
            _continueButton.Click += (sender, e) => {
                ViewModel.NavigateNext();
             };

            _continueButton.Text = ViewModel.ButtonText;

            _finPre.Text = ViewModel.FINButtonText;

            _finPre.Click += (sender, e) => {
                ViewModel.GoToDocument(DpNetObDocType.FIN);
            };

            _generalConditions.Text = ViewModel.CGButtonText;

            _generalConditions.Click += (sender, e) => {
                ViewModel.GoToDocument(DpNetObDocType.CG);
            };

            _fid.Text = ViewModel.FIDButtonText;

            _fid.Click += (sender, e) => {
                ViewModel.GoToDocument(DpNetObDocType.FID);
            };

            // The contact text is built in three parts: BottomInfo, then BottomInfoBold in bold
            // after a space, then BottomInfo2.
            _docInfo.Text = ViewModel.BottomInfo;
            _docInfo.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.BottomInfoBold));

            // A space goes before BottomInfo2 unless it is exactly ".", so a closing period sits
            // against the bold text. For example, "Call us" + " now" + "." reads "Call us now.",
            // while "today" gives "Call us now today".
            if (string.Compare(ViewModel.BottomInfo2, ".") != 0)
                _docInfo.Append(" ");

            _docInfo.Append(ViewModel.BottomInfo2);

        }

        /// <summary>
        /// Left empty without calling base, so the hardware back key does nothing on this screen.
        /// </summary>
        public override void OnBackPressed()
        {

        }

        public override void UpdateContent()
        {
            // A new adapter and layout manager are created on every call, so the list is rebuilt
            // from the current InfoList rather than updated in place.
            _recycler.SetAdapter(new DpNetInfoListAdapter(ViewModel.InfoList));
            _recycler.SetLayoutManager(new LinearLayoutManager(this));

            _info.Text = ViewModel.DPNetDatainfo;
            _bannerInfo.Text = ViewModel.BannerInfo;
            // As with the contact text, the bold part follows the plain banner text after one
            // space.
            _bannerInfo.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.BannerInfoBold));
            _title.Text = ViewModel.Title;
        }
    }
}
