/*
 * Shows the shipping address step of a physical card request. SetupView fills in the fixed texts
 * and wires the back, help and confirm buttons. DefineViewComponents then fades the letter image
 * in, and UpdateContent writes the customer's address. Confirming fades the image out and moves on
 * through the view model.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Com.Bumptech.Glide;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.Cmd.PhysicalCardRequest
{
    [Activity(Label = "CmdPCRShippingAddressActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdPCRShippingAddressActivity : CmdBaseActivity<CmdPCRShippingAddressViewModel>
    {
        AppCompatTextView _underTitleMsg,
                          _shippingMsg,
                          _shippingAddress,
                          _title;

        ImageView _letterImage;
        Button _confirmButton;

        Button _backBtn, 
               _infoBtn;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.RequestFeature(WindowFeatures.NoTitle);
            // DefineViewComponents reads views from this layout, so the layout has to be set
            // first.
            SetContentView(Resource.Layout.cmd_pcr_shipping_address);
            base.OnCreate(savedInstanceState);
            OverridePendingTransition(Resource.Animation.activity_in_from_right, Resource.Animation.activity_out_none);
        }

        public override void DefineViewComponents()
        {
            // The title, help and back controls live inside the top bar, so they are looked up
            // from that view.
            View toolBarView = FindViewById(Resource.Id.cmd_top_bar);                   

            _underTitleMsg   = FindViewById<AppCompatTextView>(Resource.Id.pcr_shipping_address_label_under_title);
            _shippingMsg     = FindViewById<AppCompatTextView>(Resource.Id.pcr_shipping_address_label_description);
            _shippingAddress = FindViewById<AppCompatTextView>(Resource.Id.pcr_shipping_address_label_address);

            _letterImage = FindViewById<ImageView>(Resource.Id.pcr_shipping_address_image);

            _confirmButton = FindViewById<Button>(Resource.Id.activity_button_confirm);

            _title = toolBarView.FindViewById<AppCompatTextView>(Resource.Id.toolbar_departures_with_info_title);
            _infoBtn = toolBarView.FindViewById<Button>(Resource.Id.toolbar_departures_with_info_info_button);
            _backBtn = toolBarView.FindViewById<Button>(Resource.Id.toolbar_departures_with_info_back_button);
            
            SetupView();
            // The fade-in starts after the views are found and filled, each time
            // DefineViewComponents runs.
            ImageInAnimation();
        }

        void SetupView()
        {
            _title.Text = ViewModel.Title;

            _underTitleMsg.Text = ViewModel.ShippingAddressMsgLabel;
            // The bold part is appended after the plain text, with a leading space to separate the
            // two.
            _underTitleMsg.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.ShippingAddressMsgLabelBold));
            _shippingMsg.Text = ViewModel.ShippingAddressConfirmLabel;
            _confirmButton.Text = ViewModel.ConfirmAddressButtonLabel;

            _backBtn.Click += delegate
            {
                ViewModel.NavigateBack();
            };

            _infoBtn.Click += delegate
            {
                ViewModel.ShowHelp();
            };

            // NavigateNext is called right after the fade-out starts, without waiting for it to
            // end, so the next screen may appear before the animation finishes.
            _confirmButton.Click += delegate(object sender, EventArgs args)
            {
                ImageOutAnimation();
                ViewModel.NavigateNext();
            };
        }

        public override void UpdateContent()
        {
            // Only the address comes from UpdateContent; every other text is set once in
            // SetupView.
            _shippingAddress.Text = ViewModel.CustomerShippingAddress;
        }

        /// <summary>
        /// Loads a fresh animation on each call and starts it on the letter image.
        /// ImageOutAnimation works the same way with the fade-out resource.
        /// </summary>
        public void ImageInAnimation()
        {
            Animation imageInAnimation;
            imageInAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_in_animation);
            _letterImage.StartAnimation(imageInAnimation);
        }

        public void ImageOutAnimation()
        {
            Animation imageOutAnimation;
            imageOutAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_out_animation);
            _letterImage.StartAnimation(imageOutAnimation);
        }
    }
}
