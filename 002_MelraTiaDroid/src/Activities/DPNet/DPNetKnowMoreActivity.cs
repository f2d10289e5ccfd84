/*
 * Shows the details of a DP option together with links to its documents. OnCreate inflates the
 * layout, DefineViewComponents looks up the views, and SetupView fills the fixed texts, puts a
 * default icon in place and wires every tap to the view model. UpdateContent then switches the
 * name, description, toolbar title and icon according to the selected option's type, so the
 * placeholder icon only shows until that call. Each document type can be opened from both its
 * label and its image.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V4.Content.Res;
using Android.Support.V7.Widget;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.DPNet;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.DPNet
{
    [Activity(Label = "DPNetKnowMoreActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetKnowMoreActivity : DPNetBaseActivity<DPNetKnowMoreViewModel>
    {
        private ImageView _dpIcon;
        private AppCompatTextView _title, _dpInfoTitle;
        private TextView _dpName, _dpDescription, _dpInfo;
        private TextView _finPreText, _fidText, _generalConditionsText;
        private ImageView _finPre, _fid, _generalConditions;
        private Button _closeIc, _selectDpBtn;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout comes first, so the view lookups done later during creation have
            // something to find.
            SetContentView(Resource.Layout.dp_net_know_more);

            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _title = FindViewById<AppCompatTextView>(Resource.Id.topbarTitle);
            _closeIc = FindViewById<Button>(Resource.Id.know_more_close_ic);
            _dpIcon = FindViewById<ImageView>(Resource.Id.dp_net_icon);
            _finPre = FindViewById<ImageView>(Resource.Id.fin_pre_img);
            _fid = FindViewById<ImageView>(Resource.Id.fid_img);
            _generalConditions = FindViewById<ImageView>(Resource.Id.gc_img);
            _dpName = FindViewById<TextView>(Resource.Id.dp_net_name);
            _dpDescription = FindViewById<TextView>(Resource.Id.dp_net_description);
            _dpInfoTitle = FindViewById<AppCompatTextView>(Resource.Id.dp_net_know_more_title);
            _dpInfo = FindViewById<TextView>(Resource.Id.dp_net_info);
            _finPreText = FindViewById<TextView>(Resource.Id.fin_pre_txt);
            _fidText = FindViewById<TextView>(Resource.Id.fid_txt);
            _generalConditionsText = FindViewById<TextView>(Resource.Id.gc_txt);
            _selectDpBtn = FindViewById<Button>(Resource.Id.select_dp_btn);
            SetupView();
        }

        public override void UpdateContent()
        {
            // Only DomiciliationMB uses the plain texts, and any other type gets the Plus
            // variants. The same rule picks the icon below.
            _dpName.Text = ViewModel.SelectedDP.Type == Core.Application.DPNet.DPNetEnum.DomiciliationMB ? ViewModel.DPNetTitleText : ViewModel.DPNetPlusTitleText;
            _dpDescription.Text = ViewModel.SelectedDP.Type == Core.Application.DPNet.DPNetEnum.DomiciliationMB ? ViewModel.DPNetDescriptionText : ViewModel.DPNetPlusDescriptionText;
            // The title is copied from _dpName, so it must come after that field is set, and the
            // toolbar title always matches the shown name.
            _title.Text = _dpName.Text;

            var drawableIdAssetKey = ViewModel.SelectedDP.Type == Core.Application.DPNet.DPNetEnum.DomiciliationMB ? Resource.Drawable.dp_net_img_1 : Resource.Drawable.dp_net_img_2;
            _dpIcon.SetImageDrawable(ContextCompat.GetDrawable(this, drawableIdAssetKey));
        }

        private void SetupView()
        {
            // Sets a placeholder icon until UpdateContent swaps in the type-specific image.
            GetDefaultDPImage();
            _finPreText.Text = ViewModel.FINButtonText;
            _dpInfoTitle.Text = ViewModel.DPNetInfoTitleText;
            _dpInfo.Text = ViewModel.DPNetInfoText;
            _fidText.Text = ViewModel.FIDButtonText;
            _generalConditionsText.Text = ViewModel.CGButtonText;
            _selectDpBtn.Text = ViewModel.SelectDPText;

            // The text and the image for each document type run the same GoToDocument call, so
            // either one opens FIN, FID or CG.
            _finPreText.Click += async (sender, e) =>
                await ViewModel.GoToDocument(Core.Enum.DpNetObDocType.FIN);

            _fidText.Click += async (sender, e) =>
                await ViewModel.GoToDocument(Core.Enum.DpNetObDocType.FID);

            _generalConditionsText.Click += async (sender, e) =>
                await ViewModel.GoToDocument(Core.Enum.DpNetObDocType.CG);

            _finPre.Click += async (sender, e) =>
            await ViewModel.GoToDocument(Core.Enum.DpNetObDocType.FIN);

            _fid.Click += async (sender, e) =>
                await ViewModel.GoToDocument(Core.Enum.DpNetObDocType.FID);

            _generalConditions.Click += async (sender, e) =>
                await ViewModel.GoToDocument(Core.Enum.DpNetObDocType.CG);

            // Close goes back and the select button moves on, and both are handled by the view
            // model rather than by finishing the activity here.
            _closeIc.Click += (sender, e) => ViewModel.NavigateBack();
            _selectDpBtn.Click += (sender, e) => ViewModel.NavigateNext();
        }

        private void GetDefaultDPImage()
        {
            // Looks the drawable up by name at run time. GetIdentifier returns 0 when no drawable
            // of that name exists in the package.
            var drawableIdAssetKey = Resources.GetIdentifier("dp_net_icon", "drawable", PackageName);
            Drawable image = ResourcesCompat.GetDrawable(Resources, drawableIdAssetKey, null);
            _dpIcon.SetImageDrawable(image);
        }

        public override void Finish()
        {
            base.Finish();
        }
    }
}
