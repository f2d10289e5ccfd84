/*
 * Base for the physical card request success screens. It supplies the shared localized labels,
 * while each subclass provides the date label and value, the shipping address, the three-part SMS
 * instruction text and the NavigateNext action. CardType and UserName read CmdPCRCache by default.
 * They are virtual so a subclass can take them from another source, as
 * CmdPCRAskPinSuccessViewModel does with CardManager data.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest.Base
{
    public abstract class CmdPCRBaseSuccessViewModel : CmdBaseViewModel
    {
        public string UserCardDetailsCardTypeLabel => LanguageService["Message_cmd_pcr_baseSuccess_card_details_type_label", "!Cartão!", TextResource.MESSAGE];
        
        public string UserCardDetailsCardNameLabel => LanguageService["Message_cmd_pcr_baseSuccess_card_details_Name_label", "!Nome!", TextResource.MESSAGE];

        public string ShippingAddressLabel => LanguageService["Message_cmd_pcr_ap_complete_shippingaddress", "!Morada de envio!", TextResource.MESSAGE];
       
        public abstract string UserCardDetailsCardRequestDateLabel { get; }

        public abstract string RequireDate { get; }
        
        public abstract string ShippingAddress { get; }

        /// <summary>
        /// The instruction is split into three separate parts, and the middle part is named as the
        /// bold segment between the other two.
        /// </summary>
        public abstract string UserCardDetailsSMSInstructionsLabel { get; }

        public abstract string UserCardDetailsSMSInstructionsPinLabelBold { get; }

        public abstract string UserCardDetailsSMSInstructionsLastLabel { get; }

        public string GoBackUserCardDetailsButtonLabel => LanguageService["Controls_Button_cmd_pcr_confirm_baseSuccess_card_details", "!VOLTAR AO INÍCIO!", TextResource.CONTROLS].ToUpper();

        public virtual string UserCardTitle => LanguageService["Message_cmd_pcr_baseSuccess_card_title", "!O seu cartão!", TextResource.MESSAGE];

        public virtual string UserCardDetailsDocumentationInstructionsLabel => LanguageService["Message_cmd_pcr_baseSuccess_card_documentation_instruction_label", "!A documentação contratual poderá ser consultada a qualquer momento na sua área de documentação digital no!", TextResource.MESSAGE];

        public virtual string UserCardDetailsDocumentationInstructionsLabelBold => LanguageService["Message_cmd_pcr_baseSuccess_card_documentation_instruction_label_bold", "!Banco Exemplo Online Para Mim.!", TextResource.MESSAGE];

        /// <summary>
        /// Reads SelectedCard from the cache, so a card must already be selected there; a null
        /// SelectedCard makes this getter throw.
        /// </summary>
        public virtual string CardType => EvreTor.Instance.CmdPCRCache.SelectedCard.AditionalName;

        /// <summary>
        /// Returns the name stored by CmdPCRCardNameViewModel.NavigateNext, so the screen shows the
        /// name typed there.
        /// </summary>
        public virtual string UserName => EvreTor.Instance.CmdPCRCache.CardDetailsCardName;

        /// <summary>
        /// Each subclass decides where the final button leads and whether the PCR cache is cleared
        /// first.
        /// </summary>
        public abstract void NavigateNext();
    }
}
