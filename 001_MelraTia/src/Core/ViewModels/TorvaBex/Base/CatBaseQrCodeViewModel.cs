/*
 * Fetches a teen's subscription QR code through two chained service calls and renders it as a bit
 * matrix. While TeenHelper.QRCodeGenerated is false, appearing requests the encrypted code. That
 * response is stored in _encryptedQrCode and triggers a request for the AES key, whose response
 * decodes the stored code into QrCode and fires QrCodeDecoded. GeneratorQrCode reads QrCode, so it
 * belongs after that event.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.HttpRequests.API.Encoding;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using System;
using DorroVan;
using static MelraTia.Core.Utils.InteractionNames;
using TextResource = MelraTia.Core.Language.TextResource;

namespace MelraTia.Core.ViewModels.TorvaBex.Base
{
    public abstract class CatBaseQrCodeViewModel : CatBaseViewModel
    {
        public abstract string ToolbarQrCodeTitle { get; }
        public abstract string QrCodeTitle { get; set; }
        public abstract string QrCodeSubtitle { get; set; }
        public string QrCodeInfo => LanguageService["Message_cat_qrcode_info", "!Digitalize este código a partir da app CA Teen para que o jovem possa iniciar a sessão.!", TextResource.MESSAGE ];
        public string QrCodeNewCode => LanguageService["Controls_cat_qrcode_new_code", "!Gerar novo QR Code!", TextResource.CONTROLS];
        public string QrCodePinChange => LanguageService["Controls_cat_qrcode_pin_change", "!alterar pin!", TextResource.CONTROLS].ToUpper();

        public string QrCode { get; private set; }
        public ZXing.Common.BitMatrix BitMatrix { get; private set; }

        public Action QrCodeDecoded;

        private string _encryptedQrCode;
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            // Appearing and disappearing both set the flag, so later appearances skip the request
            // until other code clears it.
            if (!TeenHelper.QRCodeGenerated)
            {
                GetSubscriptionQrCodeServiceCall();
            }
            TeenHelper.QRCodeGenerated = true;
        }
        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();
            TeenHelper.QRCodeGenerated = true;

        }
        /// <summary>
        /// Being async void, the caller cannot await it or catch its exceptions; results arrive
        /// through CallWebServiceSucceed instead.
        /// </summary>
        public async void GetSubscriptionQrCodeServiceCall()
        {
            var teen = TeenHelper.GetSelected();
            GetSubscriptionQRCodeInputData teenInput = new GetSubscriptionQRCodeInputData
            {
                NrAdesaoTorvaBex = teen.NrAdesaoTorvaBex,
                NrClienteTorvaBex = teen.NrClienteTorvaBex
            };
            await CallWebService(async () => await ServiceManager.Current.Invoke<GetSubscriptionQRCode>(teenInput));
        }

        public abstract void GetNewQrCode();
        public abstract void CloseQrCodePage();
        public abstract void GoToPinChange();

        /// <summary>
        /// Dispatches on the response type, so both chained calls share this one callback; other
        /// output types match no case and have no effect.
        /// </summary>
        public override async void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case GetSubscriptionQRCodeOutputData result:
                    // Kept in a field because the key needed to decode it comes in a later,
                    // separate response.
                    _encryptedQrCode = result.SubscriptionQRCode;
                    var teen = TeenHelper.GetSelected();
                    GetSubscriptionAesKeyInputData teenInput = new GetSubscriptionAesKeyInputData
                    {
                        NrAdesaoTorvaBex = teen.NrAdesaoTorvaBex
                    };
                    await CallWebService(async () => await ServiceManager.Current.Invoke<GetSubscriptionAesKey>(teenInput));
                    break;

                case GetSubscriptionAesKeyOutputData result:
                    // The key request is only issued from the branch above, so _encryptedQrCode is
                    // already set when this runs.
                    QrCode = AES.Decode(result.SubscriptionAesKey, _encryptedQrCode);
                    // Null-conditional, so decoding still completes when no listener is attached.
                    QrCodeDecoded?.Invoke();
                    break;
            }
        }

        public void GeneratorQrCode()
        {
            ZXing.QrCode.QRCodeWriter writer = new ZXing.QrCode.QRCodeWriter();

            // Encodes at a fixed 1000 by 1000 size from the current QrCode, which must already
            // hold the decoded value.
            BitMatrix = writer.encode(QrCode, ZXing.BarcodeFormat.QR_CODE, 1000, 1000);

            EvreTor.Instance.AnalyticsServiceTeen.OperationFinished(ScreenContext.QrCodeGenerate);
        }
    }
}
