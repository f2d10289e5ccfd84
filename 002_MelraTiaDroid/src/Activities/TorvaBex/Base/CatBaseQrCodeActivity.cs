/*
 * Shared QR code screen that fills its texts from the view model and forwards close, new-code and
 * PIN-change taps to view model commands. It also renders the code as a bitmap. The view model
 * requests rendering through its QrCodeDecoded callback, which SetupView points at
 * ConvertBitMatrixToBitMap. That method has the view model generate the matrix and then draws it.
 * Back behaves like the toolbar close button.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Droid.Activities.Base;
using Syncfusion.SfBusyIndicator.Android;
using ZXing.Common;

namespace MelraTia.Droid.Activities.TorvaBex.Base
{
    public class CatBaseQrCodeActivity<T> : CatBaseActivity<T> where T : CatBaseQrCodeViewModel, new()
    {
        private TextView _qrCodeToolbarTitle;
        private TextView _qrCodeTitle;
        private TextView _qrCodeSubtitle;
        private TextView _qrCodeInfo;
        private TextView _qrCodeNewCode;
        private ImageView _qrCodeToolbarClose;
        private ImageView _qrCodeImage;
        /// <summary>
        /// Public so derived screens can reach the check mark and the PIN-change button.
        /// </summary>
        public ImageView QrCodeCheck;
        public Button QrCodePinChangeButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.cat_c_ccreated_qr_code_view);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _qrCodeToolbarTitle = FindViewById<TextView>(Resource.Id.qrCodeToolbarTitle);
            _qrCodeToolbarClose = FindViewById<ImageView>(Resource.Id.qrCodeToolbarClose);
            _qrCodeTitle = FindViewById<TextView>(Resource.Id.qrCodeTitle);
            _qrCodeSubtitle = FindViewById<TextView>(Resource.Id.qrCodeSubtitle);
            QrCodeCheck = FindViewById<ImageView>(Resource.Id.qrCodeCheck);
            _qrCodeInfo = FindViewById<TextView>(Resource.Id.qrCodeInfo);
            _qrCodeImage = FindViewById<ImageView>(Resource.Id.qrCodeImage);
            _qrCodeNewCode = FindViewById<TextView>(Resource.Id.qrCodeNewCode);
            QrCodePinChangeButton = FindViewById<Button>(Resource.Id.pinChangeButton);
            SetupView();
        }

        public void SetupView()
        {
            _qrCodeToolbarTitle.Text = ViewModel.ToolbarQrCodeTitle;
            _qrCodeTitle.Text = ViewModel.QrCodeTitle;
            _qrCodeSubtitle.Text = ViewModel.QrCodeSubtitle;
            _qrCodeInfo.Text = ViewModel.QrCodeInfo;
            _qrCodeNewCode.Text = ViewModel.QrCodeNewCode;
            QrCodePinChangeButton.Text = ViewModel.QrCodePinChange;

            _qrCodeToolbarClose.Click += (object sender, System.EventArgs args) =>
            {
                ViewModel.CloseQrCodePage();
            };

            _qrCodeNewCode.Click += (object sender, System.EventArgs args) =>
            {
                ViewModel.GetNewQrCode();
            };

            QrCodePinChangeButton.Click += (object sender, System.EventArgs args) =>
            {
                ViewModel.GoToPinChange();
            };

            // Hands the view model a callback; whenever it invokes QrCodeDecoded, this activity
            // regenerates and redraws the image.
            ViewModel.QrCodeDecoded = () => ConvertBitMatrixToBitMap();
        }

        /// <summary>
        /// Turns the view model's BitMatrix into one pixel per module: set modules become black,
        /// clear ones white.
        /// </summary>
        public void ConvertBitMatrixToBitMap()
        {
            // Generation is called first so that BitMatrix is read after it has been produced.
            ViewModel.GeneratorQrCode();
            var matrix = ViewModel.BitMatrix;
            var width = matrix.Width;
            var height = matrix.Height;
            var pixels = new int[width * height];
            for (var y = 0; y < height; y++)
            {
                // Pixels are stored row by row: for a matrix 3 wide, the module at x 2, y 1 lands
                // at index 1 * 3 + 2 = 5.
                var offset = y * width;
                for (var x = 0; x < width; x++)
                {
                    pixels[offset + x] = matrix[x, y] ? (int)Android.Graphics.Color.Black : (int)Android.Graphics.Color.White;
                }
            }
            // ARGB_8888 holds the full 32-bit colour values written into the pixel array.
            var bitmap = Android.Graphics.Bitmap.CreateBitmap(width, height, Android.Graphics.Bitmap.Config.Argb8888);
            bitmap.SetPixels(pixels, 0, 1000, 0, 0, width, height);
            _qrCodeImage.SetImageBitmap(bitmap);
        }

        /// <summary>
        /// Back closes the page through the view model, the same as the toolbar close, instead of
        /// the default finish.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.CloseQrCodePage();
        }

        public override void UpdateContent()
        {
        }
    }
}
