/*
 * Shows the selected account's IBAN, a link to the general conditions PDF and a confirmation
 * checkbox. NavigateNextAsync sends PedidoCartaoVirtualWithChallenge for the selected account with
 * scope "1". If the reply is a challenge, the challenge screen gets callbacks that resend the
 * stored input with the challenge data and pass the result back to CallWebServiceSucceed. The
 * final output stores the virtual card number, builds the conditions PDF and opens the set-PIN
 * screen. Any failure logs analytics and opens the authenticated error screen.
 */
using MelraTia.Core.ViewModels.PdfView;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.Cartoes;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Services.Cartoes;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cmd.VirtualCardRequest
{
    public class CmdVCRGeneralConditionsViewModel : CmdBaseCRGeneralConditionsViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdVCRGeneralConditionsNav;

        /// <summary>
        /// Plain fields; the view learns of changes only when property change notifications are
        /// raised.
        /// </summary>
        public string IBANText;
        public bool CheckboxActive;

        /// <summary>
        /// Kept so the challenge retry overload can resend exactly the same request.
        /// </summary>
        private PedidoCartaoVirtualWithChallengeInputData _inputData;

        public string InfoIBANLabel => LanguageService["Message_cmd_vcr_gc_info_iban",
            "!Um cartão virtual será criado e associado à sua conta com o IBAN!", TextResource.MESSAGE];
        public string InfoPDFLabel => LanguageService["Message_cmd_vcr_gc_info_pdf",
            "!Para continuar, é obrigatório ler a documentação pré-contratual!", TextResource.MESSAGE];
        public string GeneralConditionsButtonLabel => LanguageService["Controls_cmd_vcr_gc_pdf_btn",
            "!Condições Gerais!", TextResource.CONTROLS];
        public string InfoCheckBoxTopLabel => LanguageService["Message_cmd_vcr_gc_checkbox_top",
            "!Li e compreendi toda a informação contratual, sinto-me esclarecido e não necessitando de esclarecimentos adicionais.!",
            TextResource.MESSAGE];
        public string InfoCheckBoxBottomLabel => LanguageService["Message_cmd_vcr_gc_checkbox_bottom",
            "!Pretendo prosseguir para a contratação com o BANCO EXEMPLO deste crédito.!", TextResource.MESSAGE];
        public string ActivateButtonLabel => LanguageService["Controls_cmd_vcr_gc_activate_btn",
            "!Ativar cartão virtual!", TextResource.CONTROLS].ToUpper();
        public string CardImageUrl => EvreTor.Instance.CmdVCRCache.SelectedCardImageUrl;
        /// <summary>
        /// Both conditions must hold: a ticked checkbox with the PDF not yet read gives false.
        /// </summary>
        public bool ShouldEnableButton => CheckboxActive && DidReadPDF;
        public bool DidReadPDF => EvreTor.Instance.CmdVCRCache.CGPdfRead;
        /// <summary>
        /// Dereferences SelectedAccount, so an account must have been picked on the associate
        /// screen first.
        /// </summary>
        public override string CcamCode => EvreTor.Instance.CmdVCRCache.SelectedAccount.Account.CodigoCaixa;
        public override string BranchCode => EvreTor.Instance.CmdVCRCache.SelectedAccount.Account.CodigoBalcao;

        public CmdVCRGeneralConditionsViewModel()
        {
            Title = LanguageService["Message_cmd_vcr_gc_title", "!Condições gerais!", TextResource.MESSAGE];
        }

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            var iban = await GetCurrentAccountIBANAsync(EvreTor.Instance.CmdVCRCache.SelectedAccount
                .NrConta);
            IBANText = VMFormatter.IBAN(iban);
            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("vcrgeneralconditions");
            base.ViewWillAppear();
        }

        public override async Task GetDocumentDataAsync(MelraTia.Core.Output.ObtemDescricoesGenericasOutputData outputData)
        {
            await base.GetDocumentDataAsync(outputData);
            // Opens the conditions document only once the base has finished loading it.
            if (IsLoadFinished) NavigationService.GoToDocCmdVCRCG();
        }

        public override async Task NavigateNextAsync()
        {
            // The spinner is hidden after the awaited call returns. The success handler may show
            // it again while it builds the PDF.
            EvreTor.Instance.AlertsService.ShowServiceProcessing();
            var accountNr = EvreTor.Instance.CmdVCRCache.SelectedAccount.NrConta;
            _inputData = new PedidoCartaoVirtualWithChallengeInputData
            {
                AccountNumber = accountNr,
                Scope = "1"
            };
            ServiceCalled = "PedidoCartaoVirtualWithChallenge";
            await CallWebService(async () => await CallTransactionWebService(_inputData));

            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        public override void NavigateBack()
        {
            base.NavigateBack();
            // Resetting the flag means that after going back, the PDF has to be read again before
            // ShouldEnableButton can become true.
            EvreTor.Instance.CmdVCRCache.CGPdfRead = false;
        }

        /// <summary>
        /// Declared async void, so callers cannot await the PDF creation inside it.
        /// </summary>
        public override async void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ChallengePositionsData challengePositionsData:
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                case MelraTia.Core.Output.Cartoes.PedidoCartaoVirtualWithChallengeOutputData cartaoVirtualOutputData:
                    EvreTor.Instance.AlertsService.ShowServiceProcessing();
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(
                        AnalyticsEvents.CmdVCRGeneralConditionsNav, AnalyticsEvents.CmdVCRSetPinNav);
                    // The card number is saved before navigation because the confirm-PIN and
                    // completion screens read VirtualCardNumber from the cache.
                    EvreTor.Instance.CmdVCRCache.VirtualCardNumber =
                        cartaoVirtualOutputData.card_number;
                    await PDFUtils.CreateCardRequestCGPDFAsync(false, true, EvreTor.Instance.CRCGDocData);
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    NavigationService.GoToCmdVCRSetPin();
                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }

        public async Task<OutputData> CallTransactionWebService(InputData input, ChallengeData challengeData = null)
        {
            return await ServiceManager.Current.Invoke<Services.Cartoes.PedidoCartaoVirtualWithChallenge>(input, challengeData);
        }

        /// <summary>
        /// This overload is the retry delegate given to the challenge screen. It reuses _inputData
        /// so only the challenge data changes.
        /// </summary>
        public async Task<OutputData> CallTransactionWebService(ChallengeData challengeData = null)
        {
            return await CallTransactionWebService(_inputData, challengeData);
        }

        public void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            // The back callback calls base.NavigateBack and bypasses this class's override, so
            // CGPdfRead stays set when the challenge is cancelled.
            NavigationService.GoToChallenge(output as ChallengePositionsData,
                CallTransactionWebService,
                () => base.NavigateBack(), CallWebServiceSucceed, true,
                null, CmdVCRChallengeTitle);
        }

        public override void CallWebServiceFailed(System.Exception ex, bool invalidateApplication = true)
        {
            // Neither ex nor invalidateApplication is used and the base handler is not called;
            // every failure ends on the same error screen.
            EvreTor.Instance.AnalyticsService.ServiceCalledFailed(AnalyticsEvents.PedidoCartaoVirtualWithChallenge + " on " + AnalyticsScreenName, AnalyticsScreenName);
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdVCRGeneralConditionsNav, AnalyticsEvents.CmdVCRAuthenticationErrorNav);
            NavigationService.GoToCmdAuthenticatedUnspecifiedError();
        }
    }
}
