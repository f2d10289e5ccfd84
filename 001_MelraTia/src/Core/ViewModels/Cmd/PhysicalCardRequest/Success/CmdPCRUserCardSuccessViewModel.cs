/*
 * Fills the success screen after a new card request using CmdPCRCache: the creation date, the
 * shipping address, and, through the base class, the selected card and the chosen name. Its next
 * action clears that cache and then returns to where the card request flow began.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest.Base;

namespace MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest.Success
{
    public class CmdPCRUserCardSuccessViewModel : CmdPCRBaseSuccessViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdPCRUserCardSuccessNav;
        
        public override string UserCardDetailsCardRequestDateLabel => LanguageService["Message_cmd_pcr_success_constitutiondate", "!Data de constituição!", TextResource.MESSAGE];
        
        /// <summary>
        /// Read from the cache on every access, so these values are available only until
        /// NavigateNext clears it.
        /// </summary>
        public override string RequireDate => EvreTor.Instance.CmdPCRCache.CardDetailsCardDate;

        public override string ShippingAddress => EvreTor.Instance.CmdPCRCache.CardDetailsCardShippingAddress;

        public override string UserCardDetailsSMSInstructionsLabel => LanguageService["Message_cmd_pcr_requestSuccess_card_sms_instruction_label", "!Para receber o!", TextResource.MESSAGE];

        public override string UserCardDetailsSMSInstructionsPinLabelBold => LanguageService["Message_cmd_pcr_requestSuccess_card_sms_instruction_pin_label_bold", "!PIN!", TextResource.MESSAGE];

        public override string UserCardDetailsSMSInstructionsLastLabel => LanguageService["Message_cmd_pcr_baseRequestSuccess_card_sms_instruction_label", "!do seu cartão deverá aceder ao menu Pedir PIN!", TextResource.MESSAGE];

        public override void NavigateNext()
        {
            // Clearing happens only when leaving. The properties here read the cache, so clearing
            // it earlier would empty the screen's values.
            EvreTor.Instance.CmdClearPCRCacheData();
            NavigationService.GoBackToOriginFromCmdPCR();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("pcrusercardsuccess");
            base.ViewWillAppear();
        }
    }
}
