/*
 * Shows an explanatory screen for the selected DP option. OnCreate inflates the layout, and
 * DefineViewComponents looks up every view and hands off to SetupView. SetupView fills the texts
 * from the view model, picks the help image from the selected option's type, and wires the back
 * and continue buttons to the view model's navigation. All content is read once during setup, and
 * UpdateContent does nothing, so later view model changes do not reach this screen.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.DPNet;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.DPNet
{
    [Activity(Label = "DPNetHowItWorksActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetHowItWorksActivity : DPNetBaseActivity<DPNetHowItWorksViewModel>
    {
        private TextView _dpInfoTitle, _dpInfo1, _dpInfo2, _dpInfo3, _dpInfo;
        private Android.Support.V7.Widget.AppCompatTextView _title;
        private Button _continueDPButton, _toolbarBackButton;
        private ImageView _imageView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate so that the FindViewById calls in
            // DefineViewComponents can find these views.
            SetContentView(Resource.Layout.dp_net_how_it_works);

            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _title = FindViewById<Android.Support.V7.Widget.AppCompatTextView>(Resource.Id.topbarTitle);
            _toolbarBackButton = FindViewById<Button>(Resource.Id.topbarCancel);
            _dpInfo = FindViewById<TextView>(Resource.Id.dp_net_info);
            _dpInfo3 = FindViewById<TextView>(Resource.Id.dp_net_info_3);
            _dpInfo2 = FindViewById<TextView>(Resource.Id.dp_net_info_2);
            _dpInfo1 = FindViewById<TextView>(Resource.Id.dp_net_info_1);
            _dpInfoTitle = FindViewById<TextView>(Resource.Id.dp_net_info_title);
            _imageView = FindViewById<ImageView>(Resource.Id.dp_net_help_image);
            _continueDPButton = FindViewById<Button>(Resource.Id.continue_dp_button);
            SetupView();
        }

        public override void UpdateContent()
        {
        }
        private void SetupView()
        {
            _toolbarBackButton.Click += (sender, e) => ViewModel.NavigateBack();

            _title.Text = ViewModel.Title;
            _dpInfo.Text = ViewModel.DPNetInfoText;
            _dpInfo3.Text = ViewModel.DPNetInfo3Text;
            _dpInfo2.Text = ViewModel.DPNetInfo2Text;
            _dpInfo1.Text = ViewModel.DPNetInfo1Text;
            _dpInfoTitle.Text = ViewModel.DPNetTitleText;

            // DomiciliationMB gets help_1, and every other type falls through to help_3.
            if (ViewModel.SelectedDP.Type == Core.Application.DPNet.DPNetEnum.DomiciliationMB)
            {
                _imageView.SetImageResource(Resource.Drawable.help_1);
            }
            else
            {
                _imageView.SetImageResource(Resource.Drawable.help_3);
            }
            _continueDPButton.Text = ViewModel.ContinueDPText;
            // Continue and back only forward to the view model, which decides where navigation
            // goes.
            _continueDPButton.Click += (sender, e) => ViewModel.NavigateNext();
        }
    }
}
