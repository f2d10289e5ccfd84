/*
 * Presents the approved loan conditions before contracting and lets the user open the contract
 * documents. ViewDidLoad formats the figures from the shared credit cache into text fields and
 * into the CreditInfoList pairs. GoToDocument records the requested type. It then either downloads
 * the consumer-assistance PDF from a localized address, or goes through LoadDocument. LoadDocument
 * takes the base64 content cached per document type in a shared array and requests it with
 * GetDocument when the slot is empty; CallWebServiceSucceed stores the reply in the slot of the
 * recorded type. Leaving backwards or moving on to hiring clears the cached documents.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using meltania.Proxies.CAPronto;
using MelraTia.App;
using MelraTia.Core.Application.CAPronto;
using MelraTia.Core.Enum;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Language;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Services.CAPronto;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.ObsaBex
{
    public class CapPreHireViewModel : CaProntoBaseViewModel
    {
        public string PreHireTitle => LanguageService
            ["Message_Label_cap_prehire_title", "!Pré-contratação!", TextResource.MESSAGE];
        
        public string PreHireSubtitle => LanguageService
            ["Message_Label_cap_prehire_subtitle", "!O seu pedido de crédito está devidamente!", TextResource.MESSAGE];

        public string PreHireSubtitleBold => LanguageService
            ["Message_Label_cap_prehire_subtitle_bold", "!aprovado nas seguintes condições:!", TextResource.MESSAGE];

        public string TotalAmountLabel => LanguageService
            ["Message_Label_cap_sim_total_amount", "!Montante!", TextResource.MESSAGE];
        /// <summary>
        /// The ValueLabel fields are filled only in ViewDidLoad and are null before it runs.
        /// </summary>
        public string TotalAmountValueLabel;
        
        public string DurationLabel => LanguageService
            ["Message_Label_cap_sim_duration", "!Prazo!", TextResource.MESSAGE];
        public string DurationValueLabel;

        public string MonthlyProvisionLabel => LanguageService
            ["Message_Label_cap_sim_monthly", "!Prestação!", TextResource.MESSAGE];
        public string MonthlyValueLabel;

        public string TanLabel => LanguageService
            ["Message_Label_cap_interest_rate", "!TAN!", TextResource.MESSAGE].ToUpper();
        public string TanValueLabel;
        
        public string TaegLabel => LanguageService
            ["Message_Label_cap_taeg", "!TAEG!", TextResource.MESSAGE].ToUpper();
        public string TaegValueLabel;

        public string MticLabel => LanguageService
            ["Message_Label_cap_mtic", "!MTIC!", TextResource.MESSAGE].ToUpper();
        public string MticValueLabel;

        public string OptionalReadLabel => LanguageService
            ["Message_Label_cap_prehire_optional_read", "!Leitura opcional!", TextResource.MESSAGE];
        
        public string ConsumerAssistButtonLabel => LanguageService
            ["Controls_Button_cap_prehire_consumer_assist_title", "!Dever de assistência ao consumidor!", TextResource.CONTROLS];
        
        public string PlanButtonLabel => LanguageService
            ["Controls_Button_cap_prehire_plan_title", "!Plano financeiro!", TextResource.CONTROLS];

        public string MandatoryReadLabel1 => LanguageService
            ["Message_Label_cap_prehire_mandatory_read1", "!Para continuar, é!", TextResource.MESSAGE];

        public string MandatoryReadLabelBold => LanguageService
            ["Message_Label_cap_prehire_mandatory_read_bold", "!obrigatório!", TextResource.MESSAGE];

        public string MandatoryReadLabel2 => LanguageService
            ["Message_Label_cap_prehire_mandatory_read2", "!ler o documento:!", TextResource.MESSAGE];

        public string MandatoryReadLabelEnd => LanguageService
            ["Message_Label_cap_prehire_mandatory_read_end", "!O documento obrigatório!", TextResource.MESSAGE];

        public string MandatoryReadLabelEndBold => LanguageService
            ["Message_Label_cap_prehire_mandatory_read_end_bold", "!foi lido.!", TextResource.MESSAGE];
        
        public string FinButtonLabel => LanguageService
            ["Controls_Button_cap_prehire_fin", "!Ficha de Informação Normalizada!", TextResource.CONTROLS];

        public string ReadAcceptLabel1 => LanguageService
            ["Message_Label_cap_prehire_read_accept1", "!Li e compreendi toda a informação contratual, sinto-me esclarecido e não necessitando de esclarecimentos adicionais, pretendo prosseguir para a contratação com o!", TextResource.MESSAGE];

        public string ReadAcceptLabelBold => LanguageService
            ["Message_Label_cap_prehire_read_accept_bold", "!BANCO EXEMPLO!", TextResource.MESSAGE].ToUpper();

        public string ReadAcceptLabel2 => LanguageService
            ["Message_Label_cap_prehire_read_accept2", "!deste crédito.!", TextResource.MESSAGE];

        public string HelpLineLabel => LanguageService
            ["Message_Label_cap_prehire_help_line", "!Consulte (i) e saiba quando o montante do crédito contratado será disponibilizado.\nEm caso de dúvidas contacte!", TextResource.MESSAGE];
        
        public string HelpButtonLabel => LanguageService
            ["Controls_Button_cap_prehire_help_label", "!Linha Directa 800 00 00 00!", TextResource.CONTROLS];
        
        public string HireButtonLabel => LanguageService
            ["Controls_Button_cap_hire", "!CONTRATAR!", TextResource.CONTROLS].ToUpper();

        public string SetParametersInformationTitle => LanguageService
            ["Message_Label_cap_general_information", "!Informação!", TextResource.MESSAGE];

        public string SetParametersInformationDescription => LanguageService
            ["Message_Label_cap_prehire_info", "!Após celebrado o contrato, o crédito será disponibilizado na sua conta DO Associada, nos seguintes prazos: Contratos realizados entre as 07h31m e as 22h, o montante será creditado, em regra, até 30 minutos após a concretização. Contratos realizados entre as 22h01 e as 7h30m, o montante será creditado, em regra, cerca das 8h.!", TextResource.MESSAGE].Replace("\\n", "\n");

        public string PhoneNumber => "800000000";
        
        /// <summary>
        /// Label and value pairs in a fixed order: amount, term, instalment, TAN, TAEG, MTIC.
        /// ViewDidLoad builds them from the labels current at that moment.
        /// </summary>
        public List<(string, string)> CreditInfoList;

        CapCreditCache CreditCache => EvreTor.Instance.CapCreditCache;
        
        public override string AnalyticsScreenName => AnalyticsEvents.CapPreHireNav;
        
        private string _consumerAssistUrl => LanguageService
            ["Controls_Button_cap_consumer_assist_document", "https://www.bank.example/-/media/consumer-assistance.pdf", TextResource.CONTROLS];

        /// <summary>
        /// Comes from the shared document cache, which NavigateBack resets to false.
        /// </summary>
        public bool IsPdfRead => EvreTor.Instance.CapDocCache.PHFINPdfRead;

        /// <summary>
        /// Set at the start of GoToDocument and read by CallWebServiceSucceed, so a GetDocument
        /// reply lands in the slot of the document being opened. A second request started before
        /// the first reply would overwrite it.
        /// </summary>
        private CapDocType _requestedDocumentType;

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // Rate and TAEG are shown as percentages and formatted with Culture, not with
            // FormatFloatToText.
            var tan = (double)CreditCache.Rate;
            var taeg = (double)CreditCache.Taeg;
            TotalAmountValueLabel = FormatFloatToText((double)CreditCache.Total) + "€";
            // The term is written as a number followed by the localized word for months; with the
            // fallback text, 48 becomes "48 meses".
            DurationValueLabel = $"{CreditCache.Term} " + LanguageService["Message_Label_cap_prehire_months", "!meses!", TextResource.MESSAGE];
            MonthlyValueLabel = FormatFloatToText((double)CreditCache.InstallmentTotal) + "€";
            // N3 gives three decimals and N1 gives one, using Culture's separators: in a
            // dot-decimal culture a rate of 7.25 shows as 7.250% and a TAEG of 8.76 as 8.8%.
            TanValueLabel = tan.ToString("N3", Culture) + "%";
            TaegValueLabel = taeg.ToString("N1", Culture) + "%";
            MticValueLabel = FormatFloatToText((double)CreditCache.TotalCreditCost) + "€";
            CreditInfoList = new List<(string, string)>()
            {
                (TotalAmountLabel, TotalAmountValueLabel),
                (DurationLabel, DurationValueLabel),
                (MonthlyProvisionLabel, MonthlyValueLabel),
                (TanLabel, TanValueLabel),
                (TaegLabel, TaegValueLabel),
                (MticLabel, MticValueLabel)
            };
            // All display values are fields, so this call is what makes them reach the view.
            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("capprehire");
            base.ViewWillAppear();
        }

        #region Documents

        /// <summary>
        /// Processing stays shown until the document is loaded and navigation is requested; it is
        /// hidden even if an await throws.
        /// </summary>
        public async Task GoToDocument(CapDocType type)
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            try
            {
            // Recorded before any await, so the GetDocument reply handled in CallWebServiceSucceed
            // finds the right slot.
            _requestedDocumentType = type;
            AnalyticsHelper.NavigateToScreen(AnalyticsEvents.CapCreditInformationNav, AnalyticsEvents.CapDocumentsNav);
            switch (type)
            {
                case CapDocType.PreHireConsumerAssist:
                    // This document does not use the cache: its slot is emptied and the file is
                    // downloaded from the localized address on every opening.
                    EvreTor.Instance.CapPdfsContents[(int)type] = null;

                    var pdfData = await DocHelper.GetPDFDataFrom(_consumerAssistUrl);
                    
                    // Bytes and title are handed over through shared state before navigating.
                    EvreTor.Instance.PDFByteData = pdfData;
                    EvreTor.Instance.PDFTitle = ConsumerAssistButtonLabel;
                    NavigationService.GoToDocCapPHCA();
                    break;
				case CapDocType.PreHirePlan:
                    // Plan and FIN go through LoadDocument with a localized document code and
                    // operation type "S"; navigation happens only if loading returns normally.
                    await LoadDocument(type,
                        LanguageService["Message_cap_plan_doc_code", "PLAN", TextResource.MESSAGE],
                        PlanButtonLabel, "S");
                    NavigationService.GoToDocCapPHPlan();
                    break;
                case CapDocType.PreHireFIN:
                    await LoadDocument(type,
                        LanguageService["Message_cap_fin_doc_code", "FIN_OBSABEX", TextResource.MESSAGE],
                        FinButtonLabel, "S");
                    NavigationService.GoToDocCapPHFIN();
                    break;
            }
            }
            catch (ArgumentNullException)
            {
                // The document could not be obtained, so there is nothing to show.
            }
            finally
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
        }

        /// <summary>
        /// Fills PDFByteData and PDFTitle for type, fetching the content only when its cache slot
        /// is null or empty. Callers must have set _requestedDocumentType to the same type, because
        /// the reply is stored under that field, not under this parameter.
        /// </summary>
        public async Task LoadDocument(CapDocType type, string docTypeString, string title, string operationType)
        {
            //Se o PDF não estiver em cache, termos de o ir buscar
            string pdfString = EvreTor.Instance.CapPdfsContents[(int)type];
            if (string.IsNullOrEmpty(pdfString))
            {
                var getDocumentInputData = new GetDocumentInputData()
                {
                    OperationNumber = EvreTor.Instance.CapCreditCache.IdSimulation.ToString(),
                    DocumentCode = docTypeString,
                    OperationType = operationType,
                    ClientNumber = AccountsManager.AccountAssociatedData.CustomerNumber
                };
                
                ServiceCalled = "GetDocument";
                await CallWebService(async () => await ServiceManager.Current.Invoke<GetDocument>(getDocumentInputData), true);
                // Re-reading the slot relies on CallWebServiceSucceed having stored the reply in
                // it.
                pdfString = EvreTor.Instance.CapPdfsContents[(int)type];
            }

            // Convert.FromBase64String throws ArgumentNullException when the slot is still null
            // after the request; GoToDocument catches that, so navigation is skipped.
            EvreTor.Instance.PDFByteData = Convert.FromBase64String(pdfString);
            EvreTor.Instance.PDFTitle = title;
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            // The base handler runs first for every output; only a GetDocument reply is also
            // cached here.
            base.CallWebServiceSucceed(output);
            if (output is GetDocumentOutputData documentResponse)
            {
                EvreTor.Instance.CapPdfsContents[(int)_requestedDocumentType] = documentResponse.FileContent;
            }
        }

        #endregion

        public override void NavigateBack()
        {
            // Leaving backwards discards the cached documents and resets the FIN read flag, so
            // IsPdfRead is false on the next visit.
            EvreTor.Instance.CapPdfsContents = null;
            EvreTor.Instance.CapDocCache.PHFINPdfRead = false;
            EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsEvents.CapPreHireNav);
            base.NavigateBack();
        }

        public void GoToCreditHire()
        {
            // The cached documents are discarded before moving on to hiring, while the read flag
            // is left as it is.
            EvreTor.Instance.CapPdfsContents = null;
            NavigationService.GoToCapCreditHire();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapPreHireNav, AnalyticsEvents.CapCreditHireNav);
        }

        public override void ShowHelp()
        {
            // The popup appears only when the information text resolves to a non-empty string; the
            // close label falls back to an empty string.
            if (!string.IsNullOrEmpty(SetParametersInformationDescription))
            {
                NavigationService.ShowCapLiquidatePopup(SetParametersInformationTitle, SetParametersInformationDescription.Replace("\\n", "\n"), LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS].ToUpper(), true);
            }
        }
    }
}
