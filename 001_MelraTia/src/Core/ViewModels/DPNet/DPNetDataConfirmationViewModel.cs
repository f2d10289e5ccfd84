/*
 * Drives the confirmation step of opening a term deposit. It shows a summary of the choices held
 * in the shared DpNetCache, opens the three contract PDFs and submits the opening request.
 * ConfirmAsync builds the request and keeps it in _inputData, so a later password challenge can
 * resend it through the one-argument CallOpenDPNetAccountService. Service results handled in
 * CallWebServiceSucceed are routed by type: a challenge opens the password screen, an opening
 * result stores the new account number and moves on, and a ConsultaFIN result is kept in
 * _consultaFINOutput for PDF generation. Document read flags live in DpNetDocCache and are cleared
 * when the user navigates back.
 */
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.Enum;
using MelraTia.Core.Input.DPNet;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output;
using MelraTia.Core.Output.DPNet;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Services.DPNet;
using MelraTia.Core.Services.MyProject;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelraTia.Core.Language;
using ChallengeFinish = MelraTia.App.ChallengeFinish;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet
{
    /// <summary>
    /// View model for the confirmation screen. It reads the selections made on earlier steps from
    /// EvreTor.Instance.DpNetCache rather than receiving them as arguments.
    /// </summary>
    public class DPNetDataConfirmationViewModel : DPNetBaseViewModel
    {
        // UI
        public string DPNetTitleText => LanguageService["Message__dp_net_title", "!DP Net!", TextResource.MESSAGE];
        public string DPNetPlusTitleText => LanguageService["Message_dp_net_plus_title", "!DP Net Super!", TextResource.MESSAGE];
        public string DPNetDataAccountLabel => LanguageService["Message_dp_net_data_account_label", "!Conta D.O.!", TextResource.MESSAGE];
        public string DPNetDatainfo => LanguageService["Message_dp_net_data_info", "!A mobilização parcial ou total do capital, que poderá efectuar-se a qualquer momento, por uma ou mais vezes, está sujeita à aplicação de uma penalização que consiste na perda integral dos juros remuneratórios corridos sobre o capital mobilizado. Não existe montante mínimo de mobilização.!", TextResource.MESSAGE];
        public string FINButtonText => LanguageService["Message_Label_dpnet_contract_docs1", "!Ficha de informação normalizada pré-contratual!", TextResource.MESSAGE];
        public string CGButtonText => LanguageService["Message_Label_dpnet_contract_docs2", "!Condições Gerais!", TextResource.MESSAGE];
        public string FIDButtonText => LanguageService["Message_Label_dpnet_contract_docs3", "!Formulário de Informação ao Depositante!", TextResource.MESSAGE];
        public string InfoText => LanguageService["Message_Label_dp_net_docs_info_checkbox1", "!Li e compreendi toda a informação contratual, sinto-me esclarecido e não necessitando de esclarecimentos adicionais.!", TextResource.MESSAGE];
        public string InfoText2 => LanguageService["Message_Label_dp_net_docs_info_checkbox2", "!Pretendo prosseguir para a contratação com o!", TextResource.MESSAGE];
        public string InfoText2Bold => LanguageService["Message_Label_dp_net_docs_info_checkbox2_bold", "!BANCO EXEMPLO!", TextResource.MESSAGE];
        public string InfoText2Last => LanguageService["Message_Label_dp_net_docs_info_checkbox2_last_label", "!deste depósito a prazo.!", TextResource.MESSAGE];
        public string YesLabel => LanguageService["Message_Label_dpnet_contract_yes", "!Sim!", TextResource.MESSAGE];
        public string NoLabel => LanguageService["Message_Label_dpnet_contract_no", "!Não!", TextResource.MESSAGE];
        public string DPNetPlusFinUri => LanguageService["dp_net_super_fin_uri", "!https://cdn.bank.example/SiteCollectionDocuments/pt/depositosprazo/FIN%20DP%20Net%20Super_032021.pdf!", TextResource.MESSAGE];
        public string DPNetFinUri => LanguageService["dp_net_fin_uri", "!https://cdn.bank.example/SiteCollectionDocuments/pt/depositosprazo/FIN%20DP%20Net_032021.pdf!", TextResource.MESSAGE];


        /// <summary>
        /// Summary rows shown on screen, each a label and a formatted value. The field stays null
        /// until ViewDidLoad fills it.
        /// </summary>
        public List<(string description, string value)> InfoList;


        public DPNetDataConfirmationViewModel() : base()
        {
            // GetDPInfo runs before the title is picked, since the choice reads SelectedDP.Type.
            // Any type other than DPNet gets the Super title.
            GetDPInfo();
            Title = SelectedDP.Type == DPNetEnum.DPNet ? DPNetTitleText : DPNetPlusTitleText;
        }

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            // Set up display values
            var cache = EvreTor.Instance.DpNetCache.SelectedDP;
            // The deadline date is stored as a string. If it parses, it is reformatted as a short
            // date in the current culture; otherwise the stored text is shown unchanged, so an
            // unparsable value still appears instead of failing.
            var didParseIntoDateTime = System.DateTime.TryParse(cache.SelectedDeadLineDate, out DateTime selectedDeadlineDateAsDateTime);
            var parsedSelectedDeadlineDate = didParseIntoDateTime ? selectedDeadlineDateAsDateTime.ToShortDateString() : cache.SelectedDeadLineDate;

            // The label of the last summary row depends on automatic renovation. When renovation
            // is on, the date is labelled as a renovation date; otherwise it is labelled as the
            // expiration date.
            var renovationOrDeadline = Renovation
                                            ? LanguageService["Message_dp_net_data_renovation_date_label", "!Data Renovação!", TextResource.MESSAGE]
                                            : LanguageService["Message_dp_net_data_expiration_date_label", "!Data Vencimento!", TextResource.MESSAGE];

            // Row order here is the display order. The TANB row appends a percent sign to the raw
            // cached value, so a TANB of 1.5 shows as "1.5%". The constitution date is today's
            // date in UTC, not local time.
            InfoList = new List<(string description, string value)>
            {
                (
                    LanguageService["Message_dp_net_data_product_label", "!Produto!", TextResource.MESSAGE],
                    SelectedDP.Type == DPNetEnum.DPNet ? DPNetTitleText : DPNetPlusTitleText
                ),
                (
                    LanguageService["Message_dp_net_data_account_label", "!Conta D.O.!", TextResource.MESSAGE],
                    AssociatedAcount
                ),
                (
                    LanguageService["Message_dp_net_data_deadline_label", "!Prazo!", TextResource.MESSAGE],
                    ToDescription(cache.SelectedDeadLine)
                ),
                (
                    LanguageService["Message_dp_net_data_tanb_label", "!Taxa Juro (TANB)!", TextResource.MESSAGE],
                    cache.SelectedTanb + "%"
                ),
                (
                    LanguageService["Message_dp_net_data_amount_label", "!Montante!", TextResource.MESSAGE],
                    DorroVan.VMFormatter.ToAmountFormat(ConstitutionAmount)
                ),
                (
                    LanguageService["Message_dp_net_data_renovation_label", "!Renovação Automática!", TextResource.MESSAGE],
                    Renovation
                            ? YesLabel
                            : NoLabel
                ),
                (
                    LanguageService["Message_dp_net_data_payment_label", "!Pagamento de juros!", TextResource.MESSAGE],
                    LanguageService["Message_dp_net_data_payment_text", "!Crédito dos juros conta D.O.!", TextResource.MESSAGE]
                ),
                (
                    LanguageService["Message_dp_net_data_constitution_date_label", "!Data Constituição!", TextResource.MESSAGE],
                    DateTime.UtcNow.ToShortDateString()
                ),
                (
                    renovationOrDeadline,
                    parsedSelectedDeadlineDate
                )
            };
            // Notifies bindings of every property at once. This includes InfoList, which is a
            // plain field with no change notification of its own.
            RaiseAllPropertiesChanged();
        }

        // Button Actions

        public string ButtonText => LanguageService["Controls_Buton_dpnet_confirm", "!CONFIRMAR!", TextResource.CONTROLS].ToUpper();

        public async Task ConfirmAsync()
        {
            // Within this method the processing indicator is hidden only when CallWebService
            // throws.
            AlertsService.ShowServiceProcessing(string.Empty);

            var cache = EvreTor.Instance.DpNetCache;

            // TipoPrazo is fixed at "D", and the unit count is the selected deadline number, so a
            // 90-day choice is sent with NrUnidades 90. Renovation is encoded as "1" or "0", and
            // Capitalizacao is always "0". The product id comes from SelectedDP, while the other
            // fields come from the cache.
            _inputData = new AberturaContaInputData
            {
                Produto = SelectedDP.ProductId,
                NrDOAssociada = cache.AssociatedAcount,
                NrUnidades = cache.SelectedDP.SelectedDeadLineNumber,
                TipoPrazo = "D",
                Renovacao = cache.Renovation ? "1" : "0",
                Capitalizacao = "0",
                Montante = cache.ConstitutionAmount
            };

            try
            {
                // The request object was saved in _inputData just before this call, so a challenge
                // retry can resend exactly the same data.
                await CallWebService(async () => await CallOpenDPNetAccountService(_inputData));
            }
            catch (Exception)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
        }

        /// <summary>
        /// Sends the given opening request. Challenge data is attached when the call follows a
        /// password challenge; ConfirmAsync passes none.
        /// </summary>
        public async Task<OutputData> CallOpenDPNetAccountService(AberturaContaInputData input, ChallengeData challengeData = null)
        {
            return await ServiceManager.Current.Invoke<AberturaConta>(input, challengeData);
        }

        /// <summary>
        /// Overload matching the ChallengeFinish shape. It resends the request saved by
        /// ConfirmAsync, so ConfirmAsync must have run first or _inputData is null.
        /// </summary>
        public virtual async Task<OutputData> CallOpenDPNetAccountService(ChallengeData challengeData = null)
        {
            return await CallOpenDPNetAccountService(_inputData, challengeData);
        }

        /// <summary>
        /// Assigned only in ConfirmAsync and read by the challenge retry overload.
        /// </summary>
        private AberturaContaInputData _inputData;
        /// <summary>
        /// Assigned only by the ConsultaFIN branch of CallWebServiceSucceed and passed to every PDF
        /// generator. It stays null until such a reply arrives.
        /// </summary>
        private ConsultaFINOutputData _consultaFINOutput;


        /// <summary>
        /// Back action given to the challenge screen; it returns to the previous screen.
        /// </summary>
        public virtual void ChallengeBackAction()
        {
            NavigationService.GoBack();
        }

        /// <summary>
        /// Opens the password challenge for a ChallengePositionsData reply. The challenge is wired
        /// to the one-argument CallOpenDPNetAccountService, which resends _inputData with the
        /// challenge data, and CallWebServiceSucceed is passed as its success callback.
        /// </summary>
        public virtual void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            var challengeData = output as ChallengePositionsData;
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetDataConfirmationNav, AnalyticsEvents.DPNetChallengeNav);
            // The DPNet and Super messages use different resource keys but share the same fallback
            // text.
            var text = SelectedDP.Type == DPNetEnum.DPNet ? LanguageService["Message_dp_net_contract_challenge_message", "!Ao introduzir as 3 posições da sua password está a proceder à contratação do D.P.!", TextResource.MESSAGE] : LanguageService["Message_dp_net_contract_challenge_message_super", "!Ao introduzir as 3 posições da sua password está a proceder à contratação do D.P.!", TextResource.MESSAGE];
            NavigationService.GoToChallenge(challengeData, new ChallengeFinish(CallOpenDPNetAccountService), ChallengeBackAction, CallWebServiceSucceed, true, null, string.Empty, text, false);
        }

        /// <summary>
        /// Routes each service reply by its runtime type. Because this override is async void,
        /// callers cannot await the navigation it starts.
        /// </summary>
        public override async void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ChallengePositionsData _:
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                case AberturaContaOutputData aberturaContaOutput:
                    // The new deposit account number is written to the shared cache before
                    // NavigateNextAsync runs, so it is already in the cache during the next step.
                    EvreTor.Instance.DpNetCache.DepositAccountNumber = aberturaContaOutput.NrContaDepositoPrazo;
                    await NavigateNextAsync();
                    break;
                case ConsultaFINOutputData consultaFINOutputData:
                    // Kept for the PDF calls in GoToDocument and NavigateNextAsync; no navigation
                    // happens for this reply.
                    _consultaFINOutput = consultaFINOutputData;
                    break;
                default:
                    // Any other output goes to the base handler first. An error flag or a
                    // non-empty message then also triggers the failure handler, with a new
                    // ErrorData carrying that message.
                    base.CallWebServiceSucceed(output);
                    if (output.HasError || !string.IsNullOrEmpty(output.ErrorMessage))
                    {
                        base.CallWebServiceFailed(new ErrorData() { ErrorMessage = output.ErrorMessage, HasError = true });
                    }
                    #region TESTS
                    // In the Development environment the flow moves to the next step for these
                    // other outputs too, including error replies.
                    if (AlriTo.Core.Utils.Environment.Type == AlriTo.Core.Utils.EnvironmentType.Development)
                    {
                        await NavigateNextAsync();
                    }
                    #endregion
                    break;
            }
        }

        private async Task LoadDpNetInfoAsync()
        {
            var cache = EvreTor.Instance.DpNetCache;

            var input = new ConsultaFINInputData
            {
                Produto = SelectedDP.ProductId,
                NrUnidades = cache.SelectedDP.SelectedDeadLineNumber,
                NrContaDepositoPrazo = string.Empty,
                NrDOAssociada = cache.AssociatedAcount,
                TipoPrazo = "D",
                Renovacao = cache.Renovation ? "1" : "0"
            };

            ServiceCalled = "ConsultaFIN";
            await CallWebServiceWithoutUi(async () => await ServiceManager.Current.Invoke<ConsultaFIN>(input));
        }

        /// <summary>
        /// Opens one contract document. It first requests ConsultaFIN data, then builds the chosen
        /// PDF from it and stores the Base64 text in DpNetDocCache. The decoded bytes and title go
        /// into the shared PDF fields before it navigates to that document's screen. The indicator
        /// is hidden and analytics is logged once the switch finishes, even for a type value not
        /// listed.
        /// </summary>
        public async Task GoToDocument(DpNetDcDocType type)
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            // Awaited before the switch, since every PDF generator below receives
            // _consultaFINOutput.
            await LoadDpNetInfoAsync();

            switch (type)
            {
                case DpNetDcDocType.FIN:

                    var pdfOutput = await PDFUtils.CreateDPNET_FINPDFAsync(true, false, null, _consultaFINOutput, string.Empty, true) as GetNewPdfV3OutputData;
                    // Because && binds tighter than ||, a null result always shows the error,
                    // while an empty Pdf string shows it only outside Development. In Development,
                    // an empty string reaches the else branch and decodes to an empty byte array.
                    if (pdfOutput == null || string.IsNullOrEmpty(pdfOutput.Pdf) && AlriTo.Core.Utils.Environment.Type != AlriTo.Core.Utils.EnvironmentType.Development)
                    {
                        ShowMockPdfError();
                    }
                    else
                    {
                        EvreTor.Instance.DpNetDocCache.FINPdf = pdfOutput.Pdf;
                        // PDFByteData and PDFTitle are single shared slots, so opening another
                        // document overwrites them.
                        EvreTor.Instance.PDFByteData = Convert.FromBase64String(pdfOutput.Pdf);
                        EvreTor.Instance.PDFTitle = FINButtonText;
                        NavigationService.GoToDocDPNetDcFIN();
                    }
                    break;

                case DpNetDcDocType.CG:

                    pdfOutput = await PDFUtils.CreateDPNET_CGPDFAsync(true, false, null, _consultaFINOutput) as GetNewPdfV3OutputData;
                    if (pdfOutput == null || string.IsNullOrEmpty(pdfOutput.Pdf) && AlriTo.Core.Utils.Environment.Type != AlriTo.Core.Utils.EnvironmentType.Development)
                    {
                        ShowMockPdfError();
                    }
                    else
                    {
                        EvreTor.Instance.DpNetDocCache.CGPdf = pdfOutput.Pdf;
                        EvreTor.Instance.PDFByteData = Convert.FromBase64String(pdfOutput.Pdf);
                        EvreTor.Instance.PDFTitle = CGButtonText;
                        NavigationService.GoToDocDPNetDcCG();
                    }
                    break;

                case DpNetDcDocType.FID:

                    pdfOutput = await PDFUtils.CreateFIDPDFAsync(true, false, null, _consultaFINOutput) as GetNewPdfV3OutputData;
                    if (pdfOutput == null || string.IsNullOrEmpty(pdfOutput.Pdf) && AlriTo.Core.Utils.Environment.Type != AlriTo.Core.Utils.EnvironmentType.Development)
                    {
                        ShowMockPdfError();
                    }
                    else
                    {
                        EvreTor.Instance.DpNetDocCache.FIDPdf = pdfOutput.Pdf;
                        EvreTor.Instance.PDFByteData = Convert.FromBase64String(pdfOutput.Pdf);
                        EvreTor.Instance.PDFTitle = FIDButtonText;
                        NavigationService.GoToDocDPNetDcFID();
                    }
                    break;
            }

            EvreTor.Instance.AlertsService.HideServiceProcessing();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpDocumentationNav, AnalyticsEvents.MpDocumentNav);
        }

        /// <summary>
        /// True only when all three documents have their read flags set. NavigateBack clears these
        /// flags, so leaving and returning means all three must be marked read again.
        /// </summary>
        public bool AllDocumentsRead()
        {
            return IsPDFRead(DpNetDcDocType.FIN) && IsPDFRead(DpNetDcDocType.CG) && IsPDFRead(DpNetDcDocType.FID);
        }

        /// <summary>
        /// Maps a document type to its read flag in DpNetDocCache. Any value other than FIN, CG and
        /// FID counts as unread.
        /// </summary>
        public bool IsPDFRead(DpNetDcDocType docType)
        {
            bool result;

            switch (docType)
            {
                case DpNetDcDocType.FIN:
                    result = EvreTor.Instance.DpNetDocCache.FINPdfRead;
                    break;
                case DpNetDcDocType.CG:
                    result = EvreTor.Instance.DpNetDocCache.CGPdfRead;
                    break;
                case DpNetDcDocType.FID:
                    result = EvreTor.Instance.DpNetDocCache.FIDPdfRead;
                    break;
                default:
                    result = false;
                    break;
            }

            return result;
        }

        public void ShowMockPdfError()
        {
            // The alert text is fixed. The title comes from the ECRAS resources with an empty
            // fallback.
            AlertsService.ShowAlert(LanguageService["dialog_title_atencao", string.Empty, TextResource.ECRAS], "Erro Pdf Inválido", "Ok", null, true);
        }

        public override void NavigateBack()
        {
            // All three read flags are cleared before leaving, so AllDocumentsRead returns false
            // if the user comes back to this screen.
            EvreTor.Instance.DpNetDocCache.FINPdfRead = false;
            EvreTor.Instance.DpNetDocCache.CGPdfRead = false;
            EvreTor.Instance.DpNetDocCache.FIDPdfRead = false;
            base.NavigateBack();
        }

        /// <summary>
        /// Final step after an opening reply, also reached in Development from the default branch
        /// of CallWebServiceSucceed. It drops the stored balance entry of the selected account and
        /// generates the three PDFs with the second flag set, using the last ConsultaFIN data. It
        /// then logs the analytics transition and opens the completion screen.
        /// </summary>
        public override async Task NavigateNextAsync()
        {
            BalanceManager.RemoveEntryForAccount(AccountsManager.SelectedAccount.AccountNumber);

            // The PDF calls are awaited one after another, CG, then FID, then FIN, before
            // navigation.
            var cg = await PDFUtils.CreateDPNET_CGPDFAsync(false, true, null, _consultaFINOutput) as GetNewPdfV3OutputData;
            var fid = await PDFUtils.CreateFIDPDFAsync(true, true, null, _consultaFINOutput) as GetNewPdfV3OutputData;
            var fin = await PDFUtils.CreateDPNET_FINPDFAsync(true, true, null, _consultaFINOutput, string.Empty, false) as GetNewPdfV3OutputData;

            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetDataConfirmationNav, AnalyticsEvents.DPNetContractCompleteNav);
            NavigationService.GoToDPNetContractComplete();
        }
    }
}
