/*
 * Shared base for the QR code consult screens. The toolbar title is looked up on each read, while
 * the title and subtitle are fixed once in the constructor from the selected teen. GetNewQrCode
 * logs the button press and the service call under QrCodePendingSubscription, then hands over to
 * the inherited service call.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.QrCode.Base
{
    public abstract class CatBaseQrCodeConsultViewModel : CatBaseQrCodeViewModel
    {
        #region Properties
        public override string ToolbarQrCodeTitle
        {
            get => LanguageService["Message_cat_qrcodeconsult_toolbar_title",
                "!Consulta de Código!", TextResource.MESSAGE];
        }

        public override string QrCodeTitle { get; set; }

        public override string QrCodeSubtitle { get; set; }
        #endregion

        /// <summary>
        /// Calls TeenHelper.GetSelected() twice while constructing, so a teen must already be
        /// selected; a null result would throw NullReferenceException on the property access.
        /// </summary>
        public CatBaseQrCodeConsultViewModel()
        {
            QrCodeTitle = TeenHelper.GetSelected().NomeClienteTorvaBex;
            // Birth date formatted as day/month/year, e.g. 5 March 2010 gives 05/03/2010.
            QrCodeSubtitle = TeenHelper.GetSelected().DataNascimento.ToString("dd/MM/yyyy");
        }

        #region OverrideMethods
        public override void GetNewQrCode()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.QrCodePendingSubscription,
                 InteractionType.Button, InteractionNames.GenerateNewQrCode);

            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.QrCodePendingSubscription,
                 ServiceNames.GenerateQrCode);

            GetSubscriptionQrCodeServiceCall();
        }
        #endregion
    }
}
