/*
 * Fills the ask-PIN success screen. Unlike the card request success screen, it takes the card
 * type, holder name and validity date from CardManager.Instance.CardData instead of CmdPCRCache.
 * It shows no shipping address, and it returns to the flow origin without clearing the PCR cache.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest.Base;

namespace MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest.Success
{
    public class CmdPCRAskPinSuccessViewModel : CmdPCRBaseSuccessViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdPCRAskPinSuccessNav;

        public override string UserCardDetailsCardRequestDateLabel => LanguageService["Message_cmd_pcr_success_expirationdate", "!Data de validade!", TextResource.MESSAGE];

        /// <summary>
        /// The date shown under the validity label is CardData's DataValidade string, passed
        /// through unchanged.
        /// </summary>
        public override string RequireDate => CardManager.Instance.CardData.DataValidade;
        
        public override string ShippingAddress => string.Empty;

        /// <summary>
        /// Every space is removed from DesignacaoCartao before the lookup, so "A B C" becomes
        /// "ABC"; the full CardData is passed along as well.
        /// </summary>
        public override string CardType => CardHelper.GetCardName(CardManager.Instance.CardData.DesignacaoCartao.Replace(" ", ""), CardManager.Instance.CardData);

        public override string UserName => CardManager.Instance.CardData.NomeCliente;

        public override string UserCardDetailsSMSInstructionsLabel => LanguageService["Message_cmd_pcr_askPinSuccess_card_sms_instruction_label", "!De seguida, receberá por SMS o!", TextResource.MESSAGE];

        public override string UserCardDetailsSMSInstructionsPinLabelBold => LanguageService["Message_cmd_pcr_askPinSuccess_card_sms_instruction_pin_label_bold", "!PIN!", TextResource.MESSAGE];

        public override string UserCardDetailsSMSInstructionsLastLabel => LanguageService["Message_cmd_pcr_baseAskPinSuccess_card_sms_instruction_label", "!do seu cartão!", TextResource.MESSAGE];

        /// <summary>
        /// Leaves without calling CmdClearPCRCacheData, which CmdPCRUserCardSuccessViewModel calls
        /// before the same navigation.
        /// </summary>
        public override void NavigateNext()
        {
            NavigationService.GoBackToOriginFromCmdPCR();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("pcraskpinsuccess");
            base.ViewWillAppear();
        }
    }
}
