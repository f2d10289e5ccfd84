/*
 * Confirmation step of the DPNet contract. The user must open all three documents (general
 * conditions, FIN and FID) and tick a checkbox before Continue, which calls ConfirmAsync, will
 * take a click. TryEnableContinueButton holds that rule: it reads IsPDFRead for each document and
 * swaps each icon between the read and unread drawables. It also hides the shadow view once all
 * three are read and sets the button's clickability and background. It runs on every resume and on
 * each checkbox click, so the state is recomputed whenever the screen comes back or the box
 * changes. Back, from the toolbar or the system key, goes through NavigateBack.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Method;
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
    [Activity(Label = "DPNetDataConfirmationActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetDataConfirmationActivity : DPNetBaseActivity<DPNetDataConfirmationViewModel>
    {
        //UI components
        private AppCompatTextView _title;

        private Button _continueButton;
        private Button _backButton;

        private TextView _info;
        private TextView _generalConditions;
        private TextView _finPre;
        private TextView _fid;
        private TextView _checkboxText1;
        private TextView _checkboxText2;

        private ImageView _pdfOneImage;
        private ImageView _pdfTwoImage;
        private ImageView _pdfThreeImage;

        private CheckBox _checkbox;

        private View _shadowView;

        //RecyclerView
        private RecyclerView _recycler;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The window resizes around the soft keyboard; this is set before the layout is
            // inflated.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(Resource.Layout.fragment_dp_net_contr_conf);

            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _title = FindViewById<AppCompatTextView>(Resource.Id.toolbar_title_label);

            _continueButton = FindViewById<Button>(Resource.Id.fragment_dp_net_contr_conf_button);
            _backButton = FindViewById<Button>(Resource.Id.toolbar_bt_back);

            _recycler = FindViewById<RecyclerView>(Resource.Id.fragment_dp_net_contr_conf_info_list);

            _info = FindViewById<TextView>(Resource.Id.fragment_dp_net_contr_conf_contact_info_tv);
            _generalConditions = FindViewById<TextView>(Resource.Id.fragment_dp_net_contr_conf_general_conditions_tv);
            _finPre = FindViewById<TextView>(Resource.Id.fragment_dp_net_contr_conf_fin_pre_tv);
            _fid = FindViewById<TextView>(Resource.Id.fragment_dp_net_contr_conf_fid_tv);
            _checkboxText1 = FindViewById<TextView>(Resource.Id.fragment_dp_net_contr_conf_contact_text);
            _checkboxText2 = FindViewById<TextView>(Resource.Id.fragment_dp_net_contr_conf_click_pdfs);

            _pdfOneImage = FindViewById<ImageView>(Resource.Id.fragment_dp_net_contr_conf_general_conditions_imageview);
            _pdfTwoImage = FindViewById<ImageView>(Resource.Id.fragment_dp_net_contr_conf_fin_pre_imageview);
            _pdfThreeImage = FindViewById<ImageView>(Resource.Id.fragment_dp_net_contr_conf_fid_imageview);

            _shadowView = FindViewById<View>(Resource.Id.fragment_dp_net_contr_conf_shadow_view);

            _checkbox = FindViewById<CheckBox>(Resource.Id.fragment_dp_net_contr_conf_checkbox);

            SetupView();
        }

        public override void UpdateContent()
        {
            // A fresh adapter and layout manager are made on every call, so the list shows the
            // current InfoList.
            _recycler.SetAdapter(new DpNetInfoListAdapter(ViewModel.InfoList));
            _recycler.SetLayoutManager(new LinearLayoutManager(this));

            _info.Text = ViewModel.DPNetDatainfo;

            _title.Text = ViewModel.Title;
        }

        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        protected override void OnResume()
        {
            base.OnResume();

            TryEnableContinueButton();
        }

        void SetupView()
        {
            _checkboxText1.Text = ViewModel.InfoText;

            _checkboxText2.Text = ViewModel.InfoText2;
            // The bold middle part is padded with a space on each side, so InfoText2, the bold
            // words and InfoText2Last read as one sentence.
            _checkboxText2.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.InfoText2Bold + " "));
            _checkboxText2.Append(ViewModel.InfoText2Last);

            _backButton.Click += (sender, e) => {
                ViewModel.NavigateBack();
            };

            _continueButton.Click += (sender, e) => {
                ViewModel.ConfirmAsync();
            };

            _continueButton.Text = ViewModel.ButtonText;
            // This must follow the Click subscription. Attaching a click listener makes a view
            // clickable on Android, so setting Clickable to false first would be undone and
            // ConfirmAsync could run before the rules are met.
            _continueButton.Clickable = false;

            // The checkbox toggles before its Click fires, so TryEnableContinueButton sees the new
            // Checked value.
            _checkbox.Click += (sender, e) => {
                TryEnableContinueButton();
            };

            // Starts unchecked, so the box must be ticked again whenever the view is set up.
            _checkbox.Checked = false;

            _finPre.Text = ViewModel.FINButtonText;

            _finPre.Click += (sender, e) => {
                ViewModel.GoToDocument(DpNetDcDocType.FIN);
            };

            _generalConditions.Text = ViewModel.CGButtonText;

            _generalConditions.Click += (sender, e) => {
                ViewModel.GoToDocument(DpNetDcDocType.CG);
            };

            _fid.Text = ViewModel.FIDButtonText;

            _fid.Click += (sender, e) => {
                ViewModel.GoToDocument(DpNetDcDocType.FID);
            };

            // All three icons start in the unread state; TryEnableContinueButton switches each one
            // to the read drawable once IsPDFRead turns true for its document.
            _pdfOneImage.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.success_close_button));
            _pdfTwoImage.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.success_close_button));
            _pdfThreeImage.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.success_close_button));

        }

        /// <summary>
        /// Example: with CG and FIN read but FID not, two icons show as read, the shadow view stays
        /// and Continue is disabled whatever the checkbox says. Once FID is read too, the shadow
        /// goes and the checkbox alone decides.
        /// </summary>
        void TryEnableContinueButton()
        {
            // Icons map by position: the first is CG, the second FIN and the third FID, matching
            // the general conditions, FIN and FID rows in the layout.
            _pdfOneImage.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(this,
                ViewModel.IsPDFRead(DpNetDcDocType.CG) ? Resource.Drawable.success_button : Resource.Drawable.success_close_button));

            _pdfTwoImage.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(this,
                ViewModel.IsPDFRead(DpNetDcDocType.FIN) ? Resource.Drawable.success_button : Resource.Drawable.success_close_button));
            _pdfThreeImage.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(this,
                ViewModel.IsPDFRead(DpNetDcDocType.FID) ? Resource.Drawable.success_button : Resource.Drawable.success_close_button));

            // All three documents must be read; only then is the shadow removed and the checkbox
            // consulted.
            if (ViewModel.IsPDFRead(DpNetDcDocType.FIN) && ViewModel.IsPDFRead(DpNetDcDocType.CG) && ViewModel.IsPDFRead(DpNetDcDocType.FID))
            {
                _shadowView.Visibility = ViewStates.Gone;

                if (_checkbox.Checked)
                {
                    _continueButton.Clickable = true;
                    _continueButton.Background = Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.custom_button_background);
                }
                else
                {
                    _continueButton.Clickable = false;
                    _continueButton.Background = Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.disable_button_background);
                }
            }
            else
            {
                _continueButton.Clickable = false;
                _continueButton.Background = Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.disable_button_background);
            }
        }
    }
}
