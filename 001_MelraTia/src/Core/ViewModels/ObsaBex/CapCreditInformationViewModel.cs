/*
 * Shows the simulated credit terms and gives access to two optional documents before the user goes
 * on to choose an account. ViewDidLoad formats the figures from the shared credit cache into a
 * list of label, value and subtitle rows. GoToDocument records which document was asked for, and
 * LoadDocument takes it from the shared document cache or requests it. The reply handler stores
 * the content in the slot of the recorded type. Leaving forward or back clears the shared document
 * cache.
 */
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.Application.CAPronto;
using MelraTia.Core.Services.CAPronto;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelraTia.Core.Enum;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Input.ObsaBex;
using DorroVan;
using static AlriTo.Core.Data.ErrorData;

namespace MelraTia.Core.ViewModels.ObsaBex
{
    /// <summary>
    /// Screen model for the credit information step. It reads its figures and documents from the
    /// EvreTor singleton, not from its own state.
    /// </summary>
    public class CapCreditInformationViewModel : CaProntoBaseViewModel
    {
        #region "Credit Information Data"
        #region "Public Texts"
        public override string AnalyticsScreenName => AnalyticsEvents.CapCreditInformationNav;

        public string CreditInfoLabel
        {
            get { return LanguageService["Message_Label_cap_cred_info", "!Dados da simulação!", Language.TextResource.MESSAGE]; }
        }

        public string OptReadingLabel
        {
            get { return LanguageService["Message_Label_cap_opt_reading", "!Leitura opcional!", Language.TextResource.MESSAGE]; }
        }

        public string FinButtonLabel
        {
            get { return LanguageService["Controls_Button_cap_fin_button", "!Ficha de Informação Normalizada!", Language.TextResource.CONTROLS]; }
        }
        public string PlanButtonLabel
        {
            get { return LanguageService["Controls_Button_cap_plan_button", "!Plano Financeiro!", Language.TextResource.CONTROLS]; }
        }

        public string AttentionLabel
        {
            get { return LanguageService["Message_Label_cap_creditinfo_attention", "!Atenção!", Language.TextResource.MESSAGE]; }
        }

        public string InfoMessageLabel
        {
            get { return LanguageService["Message_Label_cap_creditinfo_infomessage", "!Caso opte por não contratar todo o montante disponível, não poderá voltar a contratar novo EX Pronto, com o valor remanescente.!", Language.TextResource.MESSAGE]; }
        }

        public string ReqCreditButtonLabel
        {
            get
            { return LanguageService["Controls_Button_cap_req_credit_button", "!SOLICITAR CRÉDITO!", Language.TextResource.CONTROLS].ToUpper(); }
        }

        #endregion
        #region "Private Fields"
        #endregion

        /// <summary>
        /// A shortcut to the shared cache, reread on each access rather than copied.
        /// </summary>
        private CapCreditCache CreditCache => EvreTor.Instance.CapCreditCache;

        /// <summary>
        /// Each row holds a label, a display value and a subtitle. Only the MTIC row has a
        /// non-empty subtitle.
        /// </summary>
        public List<(string, string, string)> InfoList;

        #endregion

        #region "Event Handlers"

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // A fee of zero or less shows the not-applicable text instead of an amount. For
            // example, 12.5 becomes the formatted number followed by "€", and 0 becomes the N.A.
            // text.
            var totalCommision = CreditCache.ProcessingFees > 0 ? FormatFloatToText((double)CreditCache.ProcessingFees) + "€" : LanguageService["Message_Label_cap_proc_comission_value", "!N.A.!", Language.TextResource.MESSAGE];
            var openingCommision = CreditCache.OpeningCommissions > 0 ? FormatFloatToText((double)CreditCache.OpeningCommissions) + "€" : LanguageService["Message_Label_cap_open_comission_value", "!N.A.!", Language.TextResource.MESSAGE];
            var isCommission = CreditCache.TaxIS > 0 ? FormatFloatToText((double)CreditCache.TaxIS) + "€" : LanguageService["Message_Label_cap_tax_value", "!N.A.!", Language.TextResource.MESSAGE];
            // Only the rate type code "F" maps to the fixed-rate text; any other code, including
            // null, shows the not-applicable text.
            var rateTypeValue = CreditCache.RateType == "F" ? LanguageService["Message_Label_cap_rate_type_value", "!Fixa!", Language.TextResource.MESSAGE] : LanguageService["Message_Label_cap_rate_type_no_value", "!N.A.!", Language.TextResource.MESSAGE];
            // The term must have a value, because .Value is read. It is cast to int, so 24.0
            // displays as "24" followed by the months text.
            var termValue = $"{(int)CreditCache.Term.Value} {LanguageService["Message_Label_cap_prehire_months", "!meses!", Language.TextResource.MESSAGE]}";
            // Formats the rate with three decimals in the screen culture. For example, 7.5 gives
            // "7.500%", or "7,500%" in a culture that uses a comma.
            var rateValue = CreditCache.Rate == null ? LanguageService["Message_Label_cap_tax_value", "!N.A.!", Language.TextResource.MESSAGE] : CreditCache.Rate.Value.ToString("N3", Culture) + "%";
            // The TAEG uses one decimal, so 8.34 gives "8.3%" followed by the culture's separator
            // rules. A null value shows the not-applicable text.
            var taegValue = CreditCache.Taeg == null ? LanguageService["Message_Label_cap_tax_value", "!N.A.!", Language.TextResource.MESSAGE] : CreditCache.Taeg.Value.ToString("N1", Culture) + "%";
            List<(string, string, string)> nationalCategoryInfoList = new List<(string, string, string)>
                {
                    (LanguageService["Message_Label_cap_sim_total_amount", "!Montante!", Language.TextResource.MESSAGE], FormatFloatToText((double)CreditCache.Total) + "€", string.Empty),
                    (LanguageService["Message_Label_cap_proc_comission", "!Comissão de processamento!", Language.TextResource.MESSAGE], totalCommision, string.Empty),
                    (LanguageService["Message_Label_cap_open_comission", "!Comissão de abertura!", Language.TextResource.MESSAGE], openingCommision, string.Empty),
                    (LanguageService["Message_Label_cap_tax", "!Imposto de selo s/ crédito!", Language.TextResource.MESSAGE], isCommission, string.Empty),
                    (LanguageService["Message_Label_cap_provision", "!Prestação!", Language.TextResource.MESSAGE], FormatFloatToText((double)CreditCache.InstallmentTotal.Value) + "€", string.Empty),
                    (LanguageService["Message_Label_cap_sim_duration", "!Prazo!", Language.TextResource.MESSAGE], termValue, string.Empty),
                    (LanguageService["Message_Label_cap_rate_type", "!Tipo de taxa!", Language.TextResource.MESSAGE], rateTypeValue, string.Empty),
                    (LanguageService["Message_Label_cap_interest_rate", "!TAN!", Language.TextResource.MESSAGE], rateValue, string.Empty),
                    (LanguageService["Message_Label_cap_taeg", "!TAEG!", Language.TextResource.MESSAGE].ToUpper(), taegValue, string.Empty),
                    (LanguageService["Message_Label_cap_mtic", "!MTIC!", Language.TextResource.MESSAGE].ToUpper(), FormatFloatToText((double)CreditCache.TotalCreditCost.Value) + "€", LanguageService["Message_Label_cap_mtic_sub", "!Montante Total Imputado ao Consumidor!", Language.TextResource.MESSAGE])
                };

            // The list is assigned before RaiseAllPropertiesChanged, so bindings see the finished
            // rows in one refresh.
            InfoList = nationalCategoryInfoList;

            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {

            EvreTor.Instance.LocationID = GetLocationIDString("capcreditinformation");
            base.ViewWillAppear();
        }

        #endregion

        #region "Commands"


        public void GoToAssociatedAccount()
        {
            // Clears every cached document before moving on, so later document views fetch fresh
            // content.
            EvreTor.Instance.CapPdfsContents = null;
            NavigationService.GoToCapAssociatedAccount();
            AnalyticsHelper.NavigateToScreen(AnalyticsEvents.CapCreditInformationNav, AnalyticsEvents.CapAssociatedAccountNav);
        }

        public async Task GoToDocument(CapDocType type)
        {
            // Recorded before loading because CallWebServiceSucceed uses it to pick the cache slot
            // for the returned content.
            _requestedDocumentType = type;
            AnalyticsHelper.NavigateToScreen(AnalyticsEvents.CapCreditInformationNav, AnalyticsEvents.CapDocumentsNav);
            switch (type)
            {
                case CapDocType.CreditInfoFIN:
                    // Document codes come from the message resources with defaults. The operation
                    // type passed here is "S", and the simulation id serves as the operation
                    // number.
                    await LoadDocument(CapDocType.CreditInfoFIN, LanguageService["Message_cap_fin_doc_code", "FIN_CAPRONTO", Language.TextResource.MESSAGE], FinButtonLabel, "S");
                    // Navigation happens whether or not content was obtained, since LoadDocument
                    // does not report failure.
                    NavigationService.GoToDocCapFIN();
                    break;
                case CapDocType.CreditInfoPlan:
                    await LoadDocument(CapDocType.CreditInfoPlan, LanguageService["Message_cap_plan_doc_code", "PLAN", Language.TextResource.MESSAGE], PlanButtonLabel, "S");
                    NavigationService.GoToDocCapPlan();
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Load PDF
        /// <summary>
        /// Uses cached content when its slot is non-empty. Otherwise it requests the document by
        /// simulation id and reads the slot that the reply handler filled.
        /// </summary>
        public async Task LoadDocument(CapDocType type, string docTypeString, string title, string operationType)
        {
            string pdfString = EvreTor.Instance.CapPdfsContents[(int)type];
            if (string.IsNullOrEmpty(pdfString))
            {
                var getDocumentInputData = new GetDocumentInputData
                {
                    OperationNumber = EvreTor.Instance.CapCreditCache.IdSimulation.ToString(),
                    DocumentCode = docTypeString,
                    OperationType = operationType,
                    ClientNumber = AccountsManager.AccountAssociatedData.CustomerNumber
                };

                ServiceCalled = "GetDocument";
                await CallWebService(async () => await ServiceManager.Current.Invoke<GetDocument>(getDocumentInputData), true);
                // Reread after the call, because CallWebServiceSucceed wrote into the shared array
                // during the awaited request.
                pdfString = EvreTor.Instance.CapPdfsContents[(int)type];

            }
            // Null content is replaced with an empty string, so a missing document decodes to an
            // empty byte array instead of throwing from Convert.FromBase64String.
            EvreTor.Instance.PDFByteData = Convert.FromBase64String(pdfString ?? string.Empty);
            EvreTor.Instance.PDFTitle = title;
        }

        #endregion

        /// <summary>
        /// Holds the type of the most recent request. A reply is filed under this type, so one
        /// request is expected to be in flight at a time.
        /// </summary>
        CapDocType _requestedDocumentType;
        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            switch (output)
            {
                case GetDocumentOutputData outData:
                    // Stores the base64 content under the requested type, which is the slot
                    // LoadDocument checks first on later views.
                    EvreTor.Instance.CapPdfsContents[(int)_requestedDocumentType] = outData.FileContent;
                    break;
            }
        }

        #region Navigation Back
        public override void NavigateBack()
        {
            // Leaving for the simulation parameters discards the cached documents, since they were
            // fetched for the current simulation id.
            EvreTor.Instance.CapPdfsContents = null;
            AnalyticsHelper.NavigateToScreen(AnalyticsEvents.CapCreditInformationNav, AnalyticsEvents.CapSimParametersNav);
            base.NavigateBack();
        }
        #endregion
    }
}
