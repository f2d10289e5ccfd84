/*
 * Completion screen of the virtual card request, showing the card image, a title, info text with
 * two bold segments, and continue and skip actions. OnCreate preloads the card image into Glide's
 * cache, and SetupView then draws the image from the same URL into the image view. Continue calls
 * NavigateNextAsync and skip calls NavigateSkip.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Cmd.Base;
using MelraTia.Core.ViewModels.Cmd.VirtualCardRequest;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;
using Com.Bumptech.Glide;

namespace MelraTia.Droid.Activities.Cmd.VirtualCardRequest
{
    [Activity(Label = "CmdVCRCompleteActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdVCRCompleteActivity : CmdBaseActivity<CmdVCRCompleteViewModel>
    {
        private ImageView _cardImage;
        private TextView _titleTv;
        private TextView _topTextTv;
        private TextView _bottomTextTv;
        private TextView _skipTv;
        private Button _continueBtn;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The action bar feature has to be requested before SetContentView, because Android
            // rejects feature requests after content has been added.
            Window.RequestFeature(WindowFeatures.ActionBar);
            SetContentView(Resource.Layout.cmd_vcr_complete_layout);
            base.OnCreate(savedInstanceState);

            OverridePendingTransition(
                Resource.Animation.right_in_left_out_animation,
                Resource.Animation.hold);


            Glide.With(this).AsBitmap().Load(ViewModel.CardImageUrl).Preload();
        }

        public override void DefineViewComponents()
        {
            _cardImage = FindViewById<ImageView>(Resource.Id.cmdvcr_complete_card_image);
            _titleTv = FindViewById<TextView>(Resource.Id.cmdvcr_complete_title);
            _topTextTv = FindViewById<TextView>(Resource.Id.cmdvcr_complete_info_top);
            _bottomTextTv = FindViewById<TextView>(Resource.Id.cmdvcr_complete_info_bottom);
            _skipTv = FindViewById<TextView>(Resource.Id.cmdvcr_complete_ignore_button);
            _continueBtn = FindViewById<Button>(Resource.Id.cmdvcr_complete_continue_button);

            SetupView();
        }

        private void SetupView()
        {
            Glide.With(this).AsBitmap().Load(ViewModel.CardImageUrl).Into(_cardImage);

            _titleTv.Text = ViewModel.Title;
            // The top text is assembled as: first plain text, a space, first bold part, a space,
            // second plain text, a space, second bold part; Append adds these to whatever text the
            // view already holds.
            _topTextTv.Append($"{ViewModel.InfoTop1Text} ");
            _topTextTv.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.InfoTopBold1Text));
            _topTextTv.Append($" {ViewModel.InfoTop2Text} ");
            _topTextTv.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.InfoTopBold2Text));
            _bottomTextTv.Text = ViewModel.InfoBottomText;
            _continueBtn.Text = ViewModel.ContinueButtonText;
            _skipTv.Text = ViewModel.SkipButtonText;

            // NavigateNextAsync is not awaited, so the click handler returns immediately.
            _continueBtn.Click += (sender, e) => ViewModel.NavigateNextAsync();
            _skipTv.Click += (sender, e) => ViewModel.NavigateSkip();
        }

        /// <summary>
        /// Nothing to refresh; all content is set once in SetupView.
        /// </summary>
        public override void UpdateContent()
        {
        }
    }
}
