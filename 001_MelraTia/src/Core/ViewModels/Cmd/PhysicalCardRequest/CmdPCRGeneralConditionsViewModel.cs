/*
 * Drives the physical card request's general-conditions step on top of
 * CmdBaseCRGeneralConditionsViewModel. The base fetches the document texts with this class's
 * CcamCode and BranchCode and builds the PDF. This class's GetDocumentDataAsync opens the document
 * viewer once that build has ended. NavigateNext goes on only when both UserAgreementRead and the
 * CGPdfRead flag in EvreTor.Instance.CmdPCRCache are true. The selected card, the selected account
 * and that flag are all read from the shared cache on each access and never copied here.
 */
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.PdfView;

namespace MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest
{
    /// <summary>
    /// The general conditions of the requested card: the customer reads the document and agrees
    /// before the shipping address step.
    /// </summary>
    public class CmdPCRGeneralConditionsViewModel : CmdBaseCRGeneralConditionsViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdPCRGeneralConditionsNav;

        public string GeneralConditionsCardTitle => LanguageService["Message_cmd_pcr_gc_card_title", "!Condições Gerais do cartão!", TextResource.MESSAGE];
        public string GeneralConditionsPDFLink => LanguageService["Controls_cmd_pcr_gc_pdf_btn", "!Condições Gerais!", TextResource.CONTROLS];
        public string GeneralConditionsRequiredMsg => LanguageService["Message_cmd_pcr_gc_required", "!Para continuar, é obrigatório ler a documentação pré-contratual!", TextResource.MESSAGE];
        public string GeneralConditionsUserAgreement1 => LanguageService["Message_cmd_pcr_gc_agreement1", "!Li e compreendi toda a informação contratual, sinto-me esclarecido e não necessitando de esclarecimentos adicionais.!", TextResource.MESSAGE];
        public string GeneralConditionsUserAgreement2 => LanguageService["Message_cmd_pcr_gc_agreement2", "!Pretendo prosseguir para a contratação com o!", TextResource.MESSAGE];
        public string GeneralConditionsUserAgreementCABold => LanguageService["Message_cmd_pcr_gc_agreement_bold", "!BANCO EXEMPLO!", TextResource.MESSAGE];
        public string GeneralConditionsUserAgreement2Final => LanguageService["Message_cmd_pcr_gc_agreement2_final", "!deste cartão.!", TextResource.MESSAGE];
        /// <summary>
        /// Upper-cased with the current culture, so the button shows capitals whatever case the
        /// translation has.
        /// </summary>
        public string ConfirmButtonText => LanguageService["Controls_Button_cmd_pcr_gc_confirm", "!CONFIRMAR!", TextResource.CONTROLS].ToUpper();

        public Card SelectedCard => EvreTor.Instance.CmdPCRCache.SelectedCard;

        /// <summary>
        /// Read from the shared cache on each access, so NavigateNext sees the flag as it stands at
        /// the moment of the tap; NavigateBack clears it.
        /// </summary>
        public bool IsDocumentRead => EvreTor.Instance.CmdPCRCache.CGPdfRead;

        /// <summary>
        /// Starts false for each new instance and raises no change notice here.
        /// </summary>
        public bool UserAgreementRead { get; set; }

        /// <summary>
        /// These two become the two Parametros of each document request the base sends;
        /// SelectedAccount must already be in the cache when GoToDocumentAsync runs.
        /// </summary>
        public override string CcamCode => EvreTor.Instance.CmdPCRCache.SelectedAccount.CodigoCaixa;
        public override string BranchCode => EvreTor.Instance.CmdPCRCache.SelectedAccount.CodigoBalcao;

        public CmdPCRGeneralConditionsViewModel()
        {
            Title = LanguageService["Message_cmd_pcr_cardlist_title", "!Pedido de Cartão!", TextResource.MESSAGE];
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("pcrgeneralconditions");
            base.ViewWillAppear();
        }

        public override async Task GetDocumentDataAsync(ObtemDescricoesGenericasOutputData outputData)
        {
            await base.GetDocumentDataAsync(outputData);
            // The base sets IsLoadFinished only after the second (RAL) answer has produced the
            // PDF. The header answer therefore never opens the viewer, and the RAL answer opens it
            // once.
            if (IsLoadFinished) NavigationService.GoToDocCmdPCRCG();
        }

        /// <summary>
        /// Only once the document was read and the customer agreed.
        /// </summary>
        public void NavigateNext()
        {
            if (!IsDocumentRead || !UserAgreementRead)
                return;
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdPCRGeneralConditionsNav, AnalyticsEvents.CmdPCRShippingAddressNav);
            NavigationService.GoToCmdPCRShippingAddress();
        }

        public override void NavigateBack()
        {
            base.NavigateBack();
            // Cleared after the base has navigated back, so on a return to this step NavigateNext
            // stays blocked until the flag is true again.
            EvreTor.Instance.CmdPCRCache.CGPdfRead = false;
        }
    }
}
