/*
 * Presents a deposit product, the way into subscribing it, and links to its three contract
 * documents. ViewDidLoad loads the selection with GetDPInfo and titles the screen from DPNet, and
 * NavigateNext moves on to the how-it-works screen. GoToDocument fetches or generates the chosen
 * document, puts its bytes and title on EvreTor.Instance for the document viewer, and navigates
 * there. The FIN document is downloaded from a localized address chosen by product type. CG and
 * FID are generated through PDFUtils and also cached as base64.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.Enum;
using MelraTia.App;
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.DPNet
{
    public class DPNetKnowMoreViewModel : DPNetBaseViewModel
    {
        private ConsultaFINOutputData _consultaFINOutput;

        public override string AnalyticsScreenName => AnalyticsEvents.DPNetKnowMoreNav;
        public string SelectDPText => LanguageService["Controls_dp_net_knowmore_button", "!CONTRATAR!", TextResource.CONTROLS].ToUpper();
        public string DPNetTitleText => LanguageService["Message_dp_net_knowmore_dp_net_title", "!DP Net!", TextResource.MESSAGE];
        public string DPNetPlusTitleText => LanguageService["Message_dp_net_knowmore_dp_net_plus_title", "!DP Net Super!", TextResource.MESSAGE];
        public string DPNetInfoTitleText => LanguageService["Message_dp_net_knowmore_info_title", "!Conheça a documentação!", TextResource.MESSAGE];
        public string DPNetInfoText => LanguageService["Message_dp_net_knowmore_info", "!Para conhecer toda a informação relativa a este depósito, consulte a documentação disponível.!", TextResource.MESSAGE];
        public string FINButtonText => LanguageService["Message_Label_dpnet_knowmore_docs1", "!Ficha de informação normalizada pré-contratual!", TextResource.MESSAGE];
        public string CGButtonText => LanguageService["Message_Label_dpnet_knowmore_docs2", "!Condições Gerais!", TextResource.MESSAGE];
        public string FIDButtonText => LanguageService["Message_Label_dpnet_knowmore_docs3", "!Formulário de informação ao depositante!", TextResource.MESSAGE];
        public string DPNetDescriptionText => LanguageService["Message_dp_net_knowmore_dp_net_description", "!Um depósito virtual com vantagem real!", TextResource.MESSAGE];
        public string DPNetPlusDescriptionText => LanguageService["Message_dp_net_knowmore_dp_net_plus_description", "!Um depósito virtual de curto prazo!", TextResource.MESSAGE];

        /// <summary>
        /// Each document address comes from the language resources with a built-in fallback, so it
        /// can differ per language.
        /// </summary>
        public string DPNetPlusFinUri => LanguageService["dp_net_super_fin_uri", "!https://cdn.bank.example/SiteCollectionDocuments/pt/depositosprazo/FIN%20DP%20Net%20Super_032021.pdf!", TextResource.MESSAGE];
        public string DPNetFinUri => LanguageService["dp_net_fin_uri", "!https://cdn.bank.example/SiteCollectionDocuments/pt/depositosprazo/FIN%20DP%20Net_032021.pdf!", TextResource.MESSAGE];

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            // Loads the selection first, because the title reads DPNet.
            GetDPInfo();
            Title = DPNet.DescricaoProduto;
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Refreshes bindings each time the screen appears again, such as when returning from a
        /// document.
        /// </summary>
        public override void ViewDidAppear()
        {
            base.ViewDidAppear();
            RaiseAllPropertiesChanged();
        }

        public void NavigateNext()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetKnowMoreNav, AnalyticsEvents.DPNetHowItWorksNav);
            NavigationService.GoToDPNetHowItWorks();
        }

        /// <summary>
        /// A fixed alert with an untranslated message, shown when CG or FID generation returns no
        /// usable PDF.
        /// </summary>
        public void ShowMockPdfError() => AlertsService.ShowAlert(
            LanguageService["dialog_title_atencao", string.Empty, TextResource.ECRAS],
            "Erro Pdf Inválido",
            "Ok", null, true);

        /// <summary>
        /// Shows progress, loads one document into EvreTor.PDFByteData/PDFTitle, then
        /// navigates. Progress is hidden after the switch, even when an exception is thrown.
        /// </summary>
        public async Task GoToDocument(DpNetObDocType type)
        {
            // Shown before the try, so the finally below hides it on every path, including a
            // thrown exception.
            EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);
            try
            {
            switch (type)
            {
                case DpNetObDocType.FIN:
                    // The FIN file is downloaded, not generated; SelectedDP.Type picks the DP Net
                    // or the Super address.
                    byte[] pdfData = SelectedDP.Type == DPNetEnum.DPNet ? await DocHelper.GetPDFDataFrom(DPNetFinUri) : await DocHelper.GetPDFDataFrom(DPNetPlusFinUri);
                    EvreTor.Instance.PDFByteData = pdfData;
                    EvreTor.Instance.PDFTitle = FINButtonText;
                    NavigationService.GoToDocDPNetObFIN();
                    break;
                case DpNetObDocType.CG:
                    // && binds tighter than ||. The alert appears when the result is not
                    // GetNewPdfV3OutputData, or when Pdf is empty outside the MOCK environment. In
                    // MOCK an empty Pdf goes to the else branch, where decoding an empty string
                    // gives an empty byte array.
                    if (!(await PDFUtils.CreateDPNET_CGPDFAsync(true, false, null, _consultaFINOutput) is GetNewPdfV3OutputData pdfOutput)
                        || string.IsNullOrEmpty(pdfOutput.Pdf) && AlriTo.Core.Utils.Environment.Type != AlriTo.Core.Utils.EnvironmentType.MOCK)
                    {
                        ShowMockPdfError();
                    }
                    else
                    {
                        // The base64 text is kept in DpNetDocCache, and the decoded bytes go to
                        // PDFByteData for the viewer.
                        EvreTor.Instance.DpNetDocCache.CGPdf = pdfOutput.Pdf;
                        EvreTor.Instance.PDFByteData = Convert.FromBase64String(pdfOutput.Pdf);
                        EvreTor.Instance.PDFTitle = CGButtonText;
                        NavigationService.GoToDocDPNetObCG();
                    }
                    break;
                case DpNetObDocType.FID:
                    // Uses the same acceptance rule as the CG branch.
                    if (!(await PDFUtils.CreateFIDPDFAsync(true, false, null, _consultaFINOutput) is GetNewPdfV3OutputData fidPdfOutput)
                           || string.IsNullOrEmpty(fidPdfOutput.Pdf) && AlriTo.Core.Utils.Environment.Type != AlriTo.Core.Utils.EnvironmentType.MOCK)
                    {
                        ShowMockPdfError();
                    }
                    else
                    {
                        EvreTor.Instance.DpNetDocCache.FIDPdf = fidPdfOutput.Pdf;
                        EvreTor.Instance.PDFByteData = Convert.FromBase64String(fidPdfOutput.Pdf);
                        EvreTor.Instance.PDFTitle = FIDButtonText;
                        NavigationService.GoToDocDPNetObFID();
                    }
                    break;
            }
            }
            finally
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
            // Reached only when no exception leaves the try. It is logged even after an error
            // alert, or when the type matched no case.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpDocumentationNav, AnalyticsEvents.MpDocumentNav);
        }
    }
}
