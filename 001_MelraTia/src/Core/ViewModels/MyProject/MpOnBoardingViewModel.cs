/*
 * Drives the My Project onboarding screen: it supplies localized texts, opens one of three
 * documents, and leads either back or on to creating a first objective. GoToDocument fetches the
 * project info only when none is cached on EvreTor.Instance, and CallWebServiceSucceed is where
 * that info gets stored. It then downloads the chosen PDF and puts its bytes and title on
 * EvreTor.Instance before navigating. The constructor makes sure a GoalCache exists and keeps one
 * that is already set.
 */
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Application.MyProject;
using MelraTia.Core.Enum;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject
{
    public class MpOnBoardingViewModel : MyProjectBaseViewModel
    {
        public override string AnalyticsScreenName { get => AnalyticsEvents.MpOnBoardingNav; }

        public string OnBoardingTitle { get => LanguageService["Message_Label_mp_general_maintitle", "!Exemplo Poupança My Project!", TextResource.MESSAGE]; }

        public string OnBoardingWhatIsSubtitle { get => LanguageService["Message_Label_mp_onboard_title1", "!O que é?!", TextResource.MESSAGE]; }

        public string OnBoardingWhatIsText { get => LanguageService["Message_Label_mp_onboard_message1", "!É uma poupança por objectivos que pode ser criada à medida dos seus projectos, através do Exemplo Online ou do Exemplo Mobile e que ajuda a concretizar os mesmos de forma fácil e simples.!", TextResource.MESSAGE]; }

        /// <summary>
        /// Button labels are upper-cased after lookup, so they appear in capitals whatever case the
        /// stored text uses.
        /// </summary>
        public string OnBoardingSkipLabel { get => LanguageService["Controls_Buton_mp_skip", "!SALTAR!", TextResource.CONTROLS].ToUpper(); }

        public string OnBoardingNextLabel { get => LanguageService["Controls_Buton_mp_next", "!PRÓXIMO!", TextResource.CONTROLS].ToUpper(); }

        public string OnBoardingHowItWorksSubtitle { get => LanguageService["Message_Label_mp_onboard_title2", "!Como funciona?!", TextResource.MESSAGE]; }

        public string OnBoardingHowItWorksText { get => LanguageService["Message_Label_mp_onboard_message2", "!Defina o seu objectivo de poupança e, de uma forma intuitiva, estabeleça quanto quer poupar e em quanto tempo. Pode personalizar os seus objectivos com uma foto e nome, acompanhando a todo o momento a sua concretização. Sempre que quiser, pode ajustar com flexibilidade cada objectivo, assim como os prazos e valores, em função da sua disponibilidade financeira.!", TextResource.MESSAGE]; }

        public string OnBoardingDocumentationSubtitle { get => LanguageService["Message_Label_mp_onboard_title3", "!Quer saber mais?!", TextResource.MESSAGE]; }

        public string OnBoardingDocumentationText { get => LanguageService["Message_Label_mp_onboard_message3", "!Para constituir a poupança My Project Exemplo, declaro que li e tomei conhecimento dos seguintes documentos:!", TextResource.MESSAGE]; }

        public string OnBoardingDocumentationOne { get => LanguageService["Message_Label_mp_onboard_docs1", "!Ficha de Informação Normalizada!", TextResource.MESSAGE]; }

        public string OnBoardingDocumentationTwo { get => LanguageService["Message_Label_mp_onboard_docs2", "!Condições Gerais!", TextResource.MESSAGE]; }

        public string OnBoardingDocumentationThree { get => LanguageService["Message_Label_mp_onboard_docs3", "!Ficha de Informação ao Depositante!", TextResource.MESSAGE]; }

        public string OnBoardingContactInfoText { get => LanguageService["Message_Label_mp_onboard_message4", "!Em caso de dúvidas, contacte a!", TextResource.MESSAGE]; }

        public string OnBoardingContactInfoNumberText { get => LanguageService["Message_Label_mp_onboard_message5", "!Linha Directa Exemplo 800 00 00 00!", TextResource.MESSAGE]; }

        public string OnBoardingScheduleText { get => LanguageService["Message_Label_mp_onboard_message6", "!De 2ª a 6ª feira das 8:30h às 23:30h Sábados, Domingos e Feriados das 10:00h às 23:00h.!", TextResource.MESSAGE]; }

        public string OnBoardingStartText { get => LanguageService["Controls_Buton_mp_begin", "!COMEÇAR!", TextResource.CONTROLS].ToUpper(); }

        public MpOnBoardingViewModel()
        {
            // An existing cache is kept, so goal data already entered survives this view model
            // being created again.
            if (EvreTor.Instance.GoalCache == null)
            {
                EvreTor.Instance.GoalCache = new GoalCache();
            }
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mponboarding");
            base.ViewWillAppear();
        }

        public override void NavigateBack()
        {
            // When the user came from the dashboard, the previous screen is popped from the stack;
            // otherwise the app goes to the dashboard directly. The two paths log different
            // analytics source screens.
            if (MovementsManager.NavigatedFromDashboard)
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.BalanceAndMovementsNav, AnalyticsEvents.DashboardNav);
                NavigationService.GoBack();
            }
            else
            {
                NavigationService.GoToDashboard();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpOnBoardingNav, AnalyticsEvents.DashboardNav);
            }
        }

        /// <summary>
        /// The processing indicator stays up during the info fetch and the PDF download, and is
        /// hidden only after navigation, or when the download throws.
        /// </summary>
        public async Task GoToDocument(MpObDocType type)
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            // Project info is fetched once and then reused from EvreTor.Instance on later taps.
            if (EvreTor.Instance.MyProjectInfo == null)
            {
                ServiceCalled = "GetMyProjectInfo";

                await CallWebService(async () =>
                {
                    return await ServiceManager.Current.Invoke<GetMyProjectInfo>(new GetMyProjectInfoInputData());

                }, false);
            }

            // If the fetch did not fill MyProjectInfo, the indicator is hidden and no document opens.
            if (EvreTor.Instance.MyProjectInfo == null)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                return;
            }

            // Each case looks up its document in this list by a fixed Id. When no entry matches,
            // the ?. operator passes a null Uri to DocHelper.GetPDFDataFrom.
            var documents = EvreTor.Instance.MyProjectInfo.DocumentDtOs;

            // Logged before the download, so this navigation is recorded even when the download
            // throws or the type matches no case.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpOnBoardingNav, AnalyticsEvents.MpDocumentationNav);

            try
            {
            // A type with no matching case opens nothing, and the finally block still hides the
            // indicator.
            switch (type)
            {
                case MpObDocType.FIN:

                    var pdfData = await DocHelper.GetPDFDataFrom(documents.FirstOrDefault(d => d.Id == "1e9559a2-49dd-49c7-8f1e-268ebdca0c9a")?.Uri);
                    // Bytes and title are placed in shared state before the navigation call.
                    EvreTor.Instance.PDFByteData = pdfData;
                    EvreTor.Instance.PDFTitle = OnBoardingDocumentationOne;

                    NavigationService.GoToDocMpOBFIN();

                    break;

                case MpObDocType.CG:

                    pdfData = await DocHelper.GetPDFDataFrom(documents.FirstOrDefault(d => d.Id == "414634fb-625d-4dc0-a255-65f73297f07d")?.Uri);
                    EvreTor.Instance.PDFByteData = pdfData;
                    EvreTor.Instance.PDFTitle = OnBoardingDocumentationTwo;

                    NavigationService.GoToDocMpOBCG();

                    break;

                case MpObDocType.FID:

                    pdfData = await DocHelper.GetPDFDataFrom(documents.FirstOrDefault(d => d.Id == "b55149bf-79c6-4104-b053-b145d76e950f")?.Uri);
                    EvreTor.Instance.PDFByteData = pdfData;
                    EvreTor.Instance.PDFTitle = OnBoardingDocumentationThree;

                    NavigationService.GoToDocMpOBFID();

                    break;
            }
            }
            finally
            {
                // Runs after navigation or after a download throws; in the second case the
                // exception still propagates to the caller.
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
        }

        public void GoToCreateObjective()
        {
            NavigationService.GoToMpOnboardingCreateFirstObjective();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpOnBoardingNav, AnalyticsEvents.MpOnboardingDefineObjectiveNav);
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case GetMyProjectInfoOutputData info:
                    // Caching the info here lets GoToDocument skip the fetch on later taps and
                    // pass its second null check.
                    EvreTor.Instance.MyProjectInfo = info;
                    break;
            }
        }

        /// <summary>
        /// The same digits as the default OnBoardingContactInfoNumberText, without the spaces.
        /// </summary>
        public string PhoneNumber => "800000000";
    }
}
