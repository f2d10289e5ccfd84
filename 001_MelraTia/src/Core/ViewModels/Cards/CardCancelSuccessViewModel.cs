/*
 * Fills the shared physical-card success screen with card-cancellation content. Title and date
 * labels come from the language service and the date shown is today's. Card type and holder name
 * come from CardManager, and the address from CmdPCRCache. The PIN and documentation instruction
 * labels are blank, and Next returns to the card list and records the cancellation in analytics.
 */
using System;
using MelraTia.App;
using MelraTia.Core;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest.Base;
using AlriTo.Core.Data;
using meltania.Proxies;

namespace MelraTia.Core.ViewModels.Cards
{
    public class CardCancelSuccessViewModel : CmdPCRBaseSuccessViewModel
    {
        public override string AnalyticsScreenName => Core.Utils.AnalyticsEvents.CardCancelSuccess;

        public override string UserCardTitle
        {
            get
            {
                return LanguageService["Message_Title_Cancel_Card_Success", "!Cancelar Cartão!", TextResource.MESSAGE];
            }
        }

        public override string UserCardDetailsCardRequestDateLabel
        {
            get
            {
                return LanguageService["Message_card_cancelation_date", "!Data de cancelamento!", TextResource.MESSAGE];
            }
        }

        public override string RequireDate
        {
            get
            {
                // Read fresh from DateTime.Now each time and formatted as two-digit day, two-digit
                // month and four-digit year, so it shows the device's local date when displayed.
                return DateTime.Now.ToString("dd/MM/yyyy");
            }
        }

        public override string ShippingAddress
        {
            get
            {
                return MelraTia.App.EvreTor.Instance.CmdPCRCache.CardDetailsCardShippingAddress;
            }
        }

        public override string CardType
        {
            get
            {
                // The designation with spaces removed is the same key form used for the card image
                // lookup in CardBaseViewModel.
                return CardHelper.GetCardName(CardManager.Instance.CardData.DesignacaoCartao.Replace(" ", string.Empty), CardManager.Instance.CardData);
            }
        }

        public override string UserName
        {
            get
            {
                return CardManager.Instance.CardData.NomeCliente;
            }
        }

        public override string UserCardDetailsSMSInstructionsLabel
        {
            get
            {
                return LanguageService["Message_card_cancelation_information_label", "!O seu cartão foi cancelado com sucesso.!", TextResource.MESSAGE];
            }
        }

        public override string UserCardDetailsSMSInstructionsPinLabelBold
        {
            get
            {
                // Empty text keeps the base screen's PIN and documentation instruction parts blank
                // for this outcome.
                return string.Empty;
            }
        }

        public override string UserCardDetailsSMSInstructionsLastLabel
        {
            get
            {
                return string.Empty;
            }
        }

        public override string UserCardDetailsDocumentationInstructionsLabel
        {
            get
            {
                return string.Empty;
            }
        }

        public override string UserCardDetailsDocumentationInstructionsLabelBold
        {
            get
            {
                return string.Empty;
            }
        }

        public override void NavigateNext()
        {
            NavigationService.GoToCards();
            // Analytics is recorded after navigation is requested, with no extra data.
            MelraTia.App.EvreTor.Instance.AnalyticsService.OperationExecuted(Core.Utils.AnalyticsEvents.CardCancelSuccess, null);
        }
    }
}
