using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.Core.ViewModels.CardWallet;
using MelraTia.Droid.Helpers;
using Com.Bumptech.Glide;

namespace MelraTia.Droid.Activities.CardWallet
{
    /// <summary>
    /// Start of adding a card to the wallet: the card's image, what will happen, and the button
    /// that requests the virtual card and its encrypted details.
    /// </summary>
    [Activity(Label = "CwActivationActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CwActivationActivity : BaseViewModelActivity<CwActivationViewModel>
    {
        public const string FromManagementExtra = "fromManagement";

        ImageButton _backButton;
        TextView _title;
        ImageView _cardImage;
        TextView _description;
        Button _addButton;
        Handler _handler;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.cw_activation_activity);
            ViewModel.FromManagement = Intent.GetBooleanExtra(FromManagementExtra, false);
            ViewModel.PropertyChanged += OnViewModelPropertyChanged;
            _handler = new Handler(Looper.MainLooper);
            // This platform has no wallet to hand the encrypted card to, so once the details have
            // arrived the flow carries on to the PIN. Posted, because the view model records the
            // step only after raising this.
            ViewModel.CallMeaOnPlatform += (sender, details) => _handler.Post(ViewModel.GoToCwSetPin);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<ImageButton>(Resource.Id.backBtn);
            _title = FindViewById<TextView>(Resource.Id.actionBarTitle);
            _cardImage = FindViewById<ImageView>(Resource.Id.cardImageView);
            _description = FindViewById<TextView>(Resource.Id.cwActivationDescription);
            _addButton = FindViewById<Button>(Resource.Id.confirmButton);
        }

        public override void UpdateContent()
        {
            _title.Text = ViewModel.Title;
            _addButton.Text = ViewModel.ButtonText;
            if (!string.IsNullOrEmpty(ViewModel.CardImageUrl))
                Glide.With(this).AsBitmap().Load(ViewModel.CardImageUrl).Into(_cardImage);

            _description.Text = ViewModel.DescriptionText1 ?? string.Empty;
            _description.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.DescriptionText2 ?? string.Empty));
            _description.Append(ViewModel.DescriptionText3 ?? string.Empty);
            _description.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.DescriptionText4 ?? string.Empty));
            _description.Append(ViewModel.DescriptionText5 ?? string.Empty);
            _description.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.DescriptionText6 ?? string.Empty));
        }

        public override void BindClicks()
        {
            _backButton.Click += (sender, args) => ViewModel.NavigateBack();
            _addButton.Click += async (sender, args) => await ViewModel.ProcessCardAndAddToWalletAsync();
        }

        void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RunOnUiThread(UpdateContent);
        }
    }
}
