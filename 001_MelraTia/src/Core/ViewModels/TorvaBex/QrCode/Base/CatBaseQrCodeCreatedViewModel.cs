/*
 * Shared base for the screens shown after a subscription is created. The toolbar title is read
 * from the language service on each access, while the title text and the teen's name as subtitle
 * are set once at construction. GetNewQrCode logs under QrCodeSubscriptionCreated, then calls the
 * inherited QR service call.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.QrCode.Base
{
    public abstract class CatBaseQrCodeCreatedViewModel : CatBaseQrCodeViewModel
    {
        #region Properties
        public override string ToolbarQrCodeTitle
        {
            get => LanguageService["Message_cat_qrcodecreated_toolbar_title",
                "!Adesão!", TextResource.MESSAGE];
        }

        public override string QrCodeTitle { get; set; }

        public override string QrCodeSubtitle { get; set; }
        #endregion

        /// <summary>
        /// Reads TeenHelper.GetSelected() while constructing, so a teen must already be selected; a
        /// null result would throw NullReferenceException.
        /// </summary>
        public CatBaseQrCodeCreatedViewModel()
        {
            QrCodeTitle = LanguageService["Message_cat_qrcodecreated_title",
                "!Adesão Criada!", TextResource.MESSAGE];
            QrCodeSubtitle = TeenHelper.GetSelected().NomeClienteTorvaBex;
        }

        #region OverrideMethods
        public override void GetNewQrCode()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.QrCodeSubscriptionCreated,
                 InteractionType.Button, InteractionNames.GenerateNewQrCode);

            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.QrCodeSubscriptionCreated,
                 ServiceNames.GenerateQrCode);

            GetSubscriptionQrCodeServiceCall();
        }
        #endregion
    }
}
