/*
 * Backs the screen shown once a deposit contract is set up, with localized labels, a summary of
 * the new deposit and buttons that open its contract documents. The constructor picks the title
 * and banner by the selected deposit's type, and ViewDidLoad builds the summary rows from the
 * shared deposit cache. Opening a document runs LoadDpNetInfoAsync first, and
 * CallWebServiceSucceed keeps any ConsultaFIN result in _consultaFINOutput. The PDF builders then
 * read that field, and the decoded PDF and its title are put on the shared instance before
 * navigating. NavigateNext clears the shared deposit cache before going back to the list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.Enum;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using Newtonsoft.Json;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet
{
    /// <summary>
    /// Each label property is a getter, so it reads LanguageService again on every access rather
    /// than caching the text.
    /// </summary>
    public class DPNetContractCompleteViewModel : DPNetBaseViewModel
    {
        #region Bindings
        public string DPNetTitleText
        {
            get => LanguageService["Message__dp_net_title", "!DP Net!", TextResource.MESSAGE];
        }

        public string DPNetPlusTitleText
        {
            get => LanguageService["Message_dp_net_plus_title", "!DP Net Super!", TextResource.MESSAGE];
        }

        /// <summary>
        /// Unlike the getter bindings, this is a plain field filled once in the constructor, so it
        /// keeps the text chosen there.
        /// </summary>
        public string BannerInfo;

        public string BannerInfoBold
        {
            get => LanguageService["Message_Label_dpnet_complete_banner_info2", "!foi criada com sucesso.!", TextResource.MESSAGE];
        }

        public string DPNetDatainfo
        {
            get => LanguageService["Message_dp_net_data_info", "!A mobilização parcial ou total do capital, que poderá efectuar-se a qualquer momento, por uma ou mais vezes, está sujeita à aplicação de uma penalização que consiste na perda integral dos juros remuneratórios corridos sobre o capital mobilizado. Não existe montante mínimo de mobilização.!", TextResource.MESSAGE];
        }

        public string FINButtonText
        {
            get => LanguageService["Message_Label_dpnet_contract_docs4", "!Ficha de informação normalizada contratual!", TextResource.MESSAGE];
        }
        public string CGButtonText
        {
            get => LanguageService["Message_Label_dpnet_contract_docs2", "!Condições Gerais!", TextResource.MESSAGE];
        }

        public string FIDButtonText
        {
            get => LanguageService["Message_Label_dpnet_contract_docs3", "!Formulário de Informação do Depositante!", TextResource.MESSAGE];
        }

        public string BottomInfo
        {
            get => LanguageService["Message_dp_net_complete_docs_info", "!A documentação contratual pode ser consultada a qualquer momento na sua área de documentação digital no!", TextResource.MESSAGE];
        }

        public string BottomInfoBold
        {
            get => LanguageService["Message_dp_net_complete_docs_info_bold", "!Banca Digital!", TextResource.MESSAGE];
        }

        public string BottomInfo2
        {
            get => LanguageService["Message_dp_net_complete_docs_info2", "!for all documentation.!", TextResource.MESSAGE];
        }

        /// <summary>
        /// Stays null until ViewDidLoad fills it with label and value pairs in display order.
        /// </summary>
        public List<(string Key, string Value)> InfoList;

        public string YesLabel
        {
            get => LanguageService["Message_Label_dpnet_contract_yes", "!Sim!", TextResource.MESSAGE];
        }

        public string NoLabel
        {
            get => LanguageService["Message_Label_dpnet_contract_no", "!Não!", TextResource.MESSAGE];
        }

        public string ButtonText
        {
            // ToUpper uses the current culture, so the casing of the button text follows the
            // device culture.
            get => LanguageService["Controls_Buton_dpnet_end", "!VOLTAR AO INÍCIO!", TextResource.CONTROLS].ToUpper();
        }

        #endregion

        /// <summary>
        /// Null until a ConsultaFIN call succeeds; it is passed as it stands to each PDF builder in
        /// GoToDocument.
        /// </summary>
        private ConsultaFINOutputData _consultaFINOutput;

        public DPNetContractCompleteViewModel()
        {
            GetDPInfo();

            // Any type other than DPNet gets the Super title; the banner below uses the same test.
            Title = (SelectedDP.Type == DPNetEnum.DPNet) ? DPNetTitleText : DPNetPlusTitleText;
            bool isDpNet = SelectedDP.Type == DPNetEnum.DPNet;

            BannerInfo = (isDpNet) ? LanguageService["Message_Label_dpnet_complete_banner_info", "!A sua conta DP Net!", TextResource.MESSAGE] : LanguageService["Message_Label_dpnetsuper_complete_banner_info", "!A sua conta DP Net Super!", TextResource.MESSAGE];
        }

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();

            DPNetHelperModel cache = EvreTor.Instance.DpNetCache.SelectedDP;
            // Reads the cached string rather than a parsed date, so the value may not be a valid
            // date.
            bool didParseIntoDateTime = DateTime.TryParse(cache.SelectedDeadLineDate, out DateTime selectedDeadlineDateAsDateTime);
            // A parsable value is shown in the current culture's short date format; otherwise the
            // raw cached string is shown unchanged.
            string parsedSelectedDeadlineDate = didParseIntoDateTime ? selectedDeadlineDateAsDateTime.ToShortDateString() : cache.SelectedDeadLineDate;
            // The label of the last row depends on Renovation, while its value is always the
            // deadline date worked out above.
            string renovationOrDeadline = Renovation ? LanguageService["Message_dp_net_data_renovation_date_label", "!Data Renovação!", TextResource.MESSAGE] : LanguageService["Message_dp_net_data_expiration_date_label", "!Data Vencimento!", TextResource.MESSAGE];

            // Nine rows. The product row repeats the constructor's type test, and the constitution
            // date is taken from DateTime.UtcNow, so near midnight it can differ from the local
            // calendar date.
            InfoList = new List<(string Key, string Value)>
            {
                (LanguageService["Message_dp_net_data_product_label", "!Produto!", TextResource.MESSAGE], (SelectedDP.Type == DPNetEnum.DPNet) ? DPNetTitleText : DPNetPlusTitleText),
                (LanguageService["Message_dp_net_data_account_label", "!Conta D.O.!", TextResource.MESSAGE], AssociatedAcount),
                (LanguageService["Message_dp_net_data_deadline_label", "!Prazo!", TextResource.MESSAGE], ToDescription(cache.SelectedDeadLine)),
                (LanguageService["Message_dp_net_data_tanb_label", "!Taxa Juro (TANB)!", TextResource.MESSAGE], $"{cache.SelectedTanb}%"),
                (LanguageService["Message_dp_net_data_amount_label", "!Montante!", TextResource.MESSAGE], ConstitutionAmount.ToAmountFormat()),
                (LanguageService["Message_dp_net_data_renovation_label", "!Renovação Automática!", TextResource.MESSAGE], Renovation ? YesLabel : NoLabel),
                (LanguageService["Message_dp_net_data_payment_label", "!Pagamento de juros!", TextResource.MESSAGE], LanguageService["Message_dp_net_data_payment_text", "!Crédito dos juros conta D.O.!", TextResource.MESSAGE]),
                (LanguageService["Message_dp_net_data_constitution_date_label", "!Data Constituição!", TextResource.MESSAGE], DateTime.UtcNow.ToShortDateString()),
                (renovationOrDeadline, parsedSelectedDeadlineDate)
            };

            // InfoList is a field, not a notifying property, so a full refresh is raised so that
            // the view reads the new rows.
            RaiseAllPropertiesChanged();
        }

        public void ShowMockPdfError()
        {
            // Only the alert title is localized; the message and button text are fixed strings.
            AlertsService.ShowAlert(LanguageService["dialog_title_atencao", string.Empty, TextResource.ECRAS] , "Erro Pdf Inválido", "Ok", null, true);
        }

        public async Task GoToDocument(DpNetObDocType type)
        {
            // The processing indicator stays up until the switch ends, including when the error
            // alert is shown.
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            // Fetches a fresh ConsultaFIN result so that _consultaFINOutput matches the current
            // cache before any PDF is built.
            await LoadDpNetInfoAsync();

            DPNetCache cache = EvreTor.Instance.DpNetCache;

            switch (type)
            {
                case DpNetObDocType.FIN:
                    // The as cast gives null if the builder returns another output type, and the
                    // check below treats that like a missing result. Only the FIN builder also
                    // receives the selected deadline.
                    GetNewPdfV3OutputData pdfOutput = await PDFUtils.CreateDPNET_FINPDFAsync(true, false, null, _consultaFINOutput, cache.SelectedDP.SelectedDeadLine) as GetNewPdfV3OutputData;
                    
                    // A null output always shows the error. An empty Pdf shows the error only
                    // outside LIVE, and in LIVE it goes on to the else branch.
                    if (pdfOutput is null || (string.IsNullOrEmpty(pdfOutput.Pdf) &&  AlriTo.Core.Utils.Environment.Type != EnvironmentType.LIVE))
                    {
                        ShowMockPdfError();
                    }
                    else
                    {
                        // The base64 text is kept in the document cache, while the decoded bytes
                        // and the button text are set as the shared PDF data before navigating.
                        EvreTor.Instance.DpNetDocCache.FINPdf = pdfOutput.Pdf;

                        EvreTor.Instance.PDFByteData = Convert.FromBase64String(pdfOutput.Pdf);
                        EvreTor.Instance.PDFTitle = FINButtonText;

                        NavigationService.GoToDocDPNetObFIN();
                    }
                    break;
                case DpNetObDocType.CG:
                    GetNewPdfV3OutputData pdfOutput2 = await PDFUtils.CreateDPNET_CGPDFAsync(true, false, null, _consultaFINOutput) as GetNewPdfV3OutputData;

                    if (pdfOutput2 is null || (string.IsNullOrEmpty(pdfOutput2.Pdf) && AlriTo.Core.Utils.Environment.Type != EnvironmentType.LIVE))
                    {
                        ShowMockPdfError();
                    }
                    else
                    {
                        EvreTor.Instance.DpNetDocCache.CGPdf = pdfOutput2.Pdf;

                        EvreTor.Instance.PDFByteData = Convert.FromBase64String(pdfOutput2.Pdf);
                        EvreTor.Instance.PDFTitle = CGButtonText;

                        NavigationService.GoToDocDPNetObCG();
                    }
                    break;
                case DpNetObDocType.FID:
                    GetNewPdfV3OutputData pdfOutput3 = await PDFUtils.CreateFIDPDFAsync(true, false, null, _consultaFINOutput) as GetNewPdfV3OutputData;

                    if (pdfOutput3 is null || (string.IsNullOrEmpty(pdfOutput3.Pdf) && AlriTo.Core.Utils.Environment.Type != EnvironmentType.LIVE))
                    {
                        ShowMockPdfError();
                    }
                    else
                    {
                        EvreTor.Instance.DpNetDocCache.FIDPdf = pdfOutput3.Pdf;

                        EvreTor.Instance.PDFByteData = Convert.FromBase64String(pdfOutput3.Pdf);
                        EvreTor.Instance.PDFTitle = FIDButtonText;

                        NavigationService.GoToDocDPNetObFID();
                    }
                    break;
                // An unknown type opens nothing, but the indicator is still hidden and the
                // analytics event is still sent.
                default:
                    break;
            }
            

            EvreTor.Instance.AlertsService.HideServiceProcessing();

            // Sent after every switch branch, whether a document opened or the error alert was
            // shown.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpDocumentationNav, AnalyticsEvents.MpDocumentNav);
        }

        public void NavigateNext()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetContractCompleteNav, AnalyticsEvents.DPNetListNav);

            // The cache is cleared before navigating, so later screens do not reuse this
            // contract's selection.
            EvreTor.Instance.InvalidateDPNetCache();

            NavigationService.GoBackToDpNetList();
        }

        private async Task LoadDpNetInfoAsync()
        {
            DPNetCache cache = EvreTor.Instance.DpNetCache;

            // The product comes from SelectedDP, while the unit count, account and renovation flag
            // come from the shared cache.
            ConsultaFINInputData input = new ConsultaFINInputData()
            {
                Produto = SelectedDP.ProductId,
                NrUnidades = cache.SelectedDP.SelectedDeadLineNumber,
                NrContaDepositoPrazo = string.Empty,
                NrDOAssociada = cache.AssociatedAcount,
                TipoPrazo = "D",
                Renovacao = cache.Renovation ? "1" : "0"
            };

            // Set before the call so the name of the pending service matches this request.
            ServiceCalled = "ConsultaFIN";

            await CallWebServiceWithoutUi(async () => (OutputData)await ServiceManager.Current.Invoke<ConsultaFIN>(input));
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            // Any other output type leaves the field as it was, so an earlier ConsultaFIN result
            // stays in place.
            if (output is ConsultaFINOutputData consultaFinOutput)
                _consultaFINOutput = consultaFinOutput;
        }

    }
}
