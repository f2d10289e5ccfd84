/*
 * Drives the documentation step of the subscription flow. It exposes the localized texts for the
 * page, generates and opens the two pre-contract PDFs, reports whether both have been read, and
 * submits acceptance of the general conditions. GoToDocumentAsync generates a PDF, stores its data
 * and title on the shared EvreTor.Instance and then navigates to the matching route. IsPDFRead and
 * AllDocumentsRead only read flags kept in EvreTor.Instance.CatCache. NavigateNextAsync sends the
 * acceptance through CallWebService, and the success callback moves on through the subclass's
 * GoToCatSubscriptionProcessNextPage. User actions are also logged to the teen analytics service
 * under the Documentation screen context.
 */
using System;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Utils;
using DorroVan;
using MelraTia.Core.Enum;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using Xamarin.Essentials;
using ISO._4217;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    /// <summary>
    /// Subclasses supply only the navigation to the step after documentation; texts, PDF handling
    /// and the acceptance call are shared here.
    /// </summary>
    public abstract class CatBaseSubscriptionDocumentationViewModel : CatBaseViewModel
    {
        /// <summary>
        /// Each text property asks the language service with a key, a default text and a resource
        /// group on every read rather than caching the result.
        /// </summary>
        public string DocumentationTitle { get { return LanguageService["Message_cat_documentation_title", "!Conheça a Documentação!", TextResource.MESSAGE]; } }
        
        public string DocumentationInfo { get { return LanguageService["Message_cat_documentation_info", "!Para continuar, é obrigatório ler a documentação pré-contratual.!", TextResource.MESSAGE]; } }
        
        public string DocumentationGeneralConditions { get { return LanguageService["Message_cat_documentation_general_conditions", "!Termos e Condições!", TextResource.MESSAGE]; } }
        
        public string DocumentationPrivacyPolicies { get { return LanguageService["Message_cat_documentation_privacy_policies", "!Informação sobre Tratamento de Dados Pessoais!", TextResource.MESSAGE]; } }
        
        /// <summary>
        /// The document ids are read through the language service like the texts, and
        /// GoToDocumentAsync passes them unchanged to the PDF generator.
        /// </summary>
        public string DocumentationGeneralConditionsId { get { return LanguageService["Message_cat_documentation_general_conditions_id", "316", TextResource.MESSAGE]; } }
        
        public string DocumentationPrivacyPoliciesId { get { return LanguageService["Message_cat_documentation_privacy_policies_id", "315", TextResource.MESSAGE]; } }
        
        private CatDocType _currentDoc;

        public string DocumentationIsOnlineText1 { get { return LanguageService["Message_cat_documentation_is_online_text", "!Esta documentação pode ser consultada a qualquer momento na sua área de documentação digital no!", TextResource.MESSAGE]; } }
        public string DocumentationIsOnlineText2 { get { return LanguageService["Message_cat_documentation_is_online_text_2", "!CA Online.!", TextResource.MESSAGE]; } }
        
        public string DocumentationCheckBoxInfo { get { return LanguageService["Message_cat_documentation_checkbox_info", "!Li e compreendi toda a informação contratual, sinto-me esclarecido e não necessitando de esclarecimentos adicionais.!", TextResource.MESSAGE]; } }
      
        public string DocumentationCheckBoxInfo2 { get { return LanguageService["Message_cat_documentation_checkbox_info_2", "!Pretendo prosseguir para a contratação com o!", TextResource.MESSAGE]; } }
        
        /// <summary>
        /// ToUpper uses the current culture, so the upper-cased text can differ with the device
        /// locale.
        /// </summary>
        public string DocumentationCheckBoxInfoBold { get { return LanguageService["Message_cat_documentation_checkbox_info_3", "!banco exemplo!", TextResource.MESSAGE].ToUpper(); } }
        
        public string DocumentationCheckBoxInfo2Final { get { return LanguageService["Message_cat_documentation_checkbox_info_4", "!deste serviço.!", TextResource.MESSAGE]; } }
        
        public string DocumentationContact { get { return LanguageService["Message_cat_documentation_contact", "!Em caso de dúvidas, contacte a!", TextResource.MESSAGE]; } }
        public string DocumentationContact2 { get { return LanguageService["Message_cat_documentation_contact_2", "!Linha Directa 800 00 00 00!", TextResource.MESSAGE]; } }
        public string DocumentationContact3 { get { return LanguageService["Message_cat_documentation_contact_3", "!Atendimento automático ou personalizado 365 dias por ano, 7 dias por semana.!", TextResource.MESSAGE]; } }
        
        public string DocumentationConfirmButtonText { get { return LanguageService["Controls_cat_documentation_confirm_button_text", "!confirmar!", TextResource.CONTROLS].ToUpper(); } }

        
        public string DocumentationPrivacyPoliciesPDFTitle { get { return LanguageService["Message_cat_documentation_privacy_policies_pdf_title", "!Informação sobre Tratamento de Dados Pessoais!", TextResource.MESSAGE]; } }
        public string DocumentationUserAgreementYes { get { return LanguageService["Message_cat_documentation_user_agreement_yes", "!Yes!", TextResource.MESSAGE]; } }
        public string DocumentationUserAgreementNo { get { return LanguageService["Message_cat_documentation_user_agreement_no", "!No!", TextResource.MESSAGE]; } }

        /// <summary>
        /// This fixed number is used by CallSupport and, unlike the texts, does not come from the
        /// language service.
        /// </summary>
        public string PhoneNumber { get { return "+351800000000"; } }

        public string PhoneErrorTitle { get { return LanguageService["Message_cat_phone_error_title", "!Impossível contactar a linha directa!", TextResource.MESSAGE]; } }
        
        public string PhoneErrorMessage { get { return LanguageService["Message_cat_phone_error_message", "!Esta funcionalidade não se encontra disponível no seu dispositivo.!", TextResource.MESSAGE]; } }

        /// <summary>
        /// Called from CallWebServiceSucceed once the acceptance call has succeeded; each concrete
        /// flow decides which page comes next.
        /// </summary>
        protected abstract void GoToCatSubscriptionProcessNextPage();
        
        /// <summary>
        /// True only when both the CG and the PP flags are set in the cache; IsPDFRead returns
        /// false for any other document type.
        /// </summary>
        public bool AllDocumentsRead()
        {
            return IsPDFRead(CatDocType.CG) && IsPDFRead(CatDocType.PP);
        }

        public async Task GoToDocumentAsync(CatDocType docType)
        {
            // Progress is shown before the switch. Each handled case hides it as soon as the PDF
            // call returns and before the error check, so an early return does not leave it on
            // screen.
            ShowProgress("");

            switch (docType)
            {
                case CatDocType.PP:
                    // Task.Run runs the generation off the calling thread. The result is cast with
                    // as, so a result of any other type comes back as null.
                    var resultPP = await Task.Run(async () => await PDFUtils.CreateTorvaBexDocsPDFAsync(DocumentationPrivacyPoliciesId, false, true, DocumentationPrivacyPolicies, 123123) as GetNewPdfV3OutputData);
                    HideProgress();

                    // Outside the Local environment, a service error or an empty payload ends the
                    // method here without navigating. In the Local environment this check never
                    // stops the flow.
                    if ((resultPP.HasError || string.IsNullOrEmpty(resultPP.Pdf)) && AlriTo.Core.Utils.Environment.Type != AlriTo.Core.Utils.EnvironmentType.Local)
                    { return; }

                    // The decoded bytes, the original Base64 text and a title are all set on the
                    // shared instance before navigation, so the destination finds them already in
                    // place; each call overwrites the previous document's values.
                    EvreTor.Instance.PDFByteData = Convert.FromBase64String(resultPP.Pdf);
                    EvreTor.Instance.PDFContent = resultPP.Pdf;
                    EvreTor.Instance.PDFTitle = this.DocumentationPrivacyPoliciesPDFTitle;
                    EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.Documentation, InteractionType.Button, InteractionNames.PrivacyPolicy);
                    EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.Documentation, ScreenName.PrivacyPolicie);
                    NavigationService.GoToDocCatPP();
                    break;
                case CatDocType.CG:
                    
                    // Mirrors the PP case. The difference is that the stored title is the same
                    // text as the general conditions label, while PP uses its own PDF title text.
                    var resultCG = await Task.Run(async () => await PDFUtils.CreateTorvaBexDocsPDFAsync(DocumentationGeneralConditionsId, false, true, DocumentationGeneralConditions, 123123) as GetNewPdfV3OutputData);
                    HideProgress();

                    if ((resultCG.HasError || string.IsNullOrEmpty(resultCG.Pdf)) && AlriTo.Core.Utils.Environment.Type != AlriTo.Core.Utils.EnvironmentType.Local)
                    { return; }

                    EvreTor.Instance.PDFByteData = Convert.FromBase64String(resultCG.Pdf);
                    EvreTor.Instance.PDFContent = resultCG.Pdf;
                    EvreTor.Instance.PDFTitle = this.DocumentationGeneralConditions;
                    EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.Documentation, InteractionType.Button, InteractionNames.GeneralConditions);
                    EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.Documentation, ScreenName.GeralConditions);
                    NavigationService.GoToDocCatCG();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only reads the current cache flags; nothing in this class sets them.
        /// </summary>
        public bool IsPDFRead(CatDocType docType)
        {
            switch (docType)
            {
                case CatDocType.CG:
                    return EvreTor.Instance.CatCache.CGPdfRead;
                case CatDocType.PP:
                    return EvreTor.Instance.CatCache.PPPdfRead;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Sends acceptance of the general conditions for the currently selected teen.
        /// AcceptedGeneralConditions is always true, and this method does not itself check
        /// AllDocumentsRead or the user agreement.
        /// </summary>
        public async override Task NavigateNextAsync()
        {
            var teen = TeenHelper.GetSelected();
            var input = new SetClientGeneralConditionsInputData
            {
                NrClienteTorvaBex = teen.NrClienteTorvaBex,
                AcceptedGeneralConditions = true,
            };

            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.Documentation, InteractionType.Button, InteractionNames.Next);
            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.Documentation, ServiceNames.SetClientGeneralConditions);
            // The outcome arrives through the base CallWebService callbacks. This class overrides
            // only the success one, below.
            await CallWebService(async () => await ServiceManager.Current.Invoke<SetClientGeneralConditions>(input), true);
        }

        /// <summary>
        /// Any successful output continues the flow without being inspected; the next page is
        /// requested before the progress indicator is hidden.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.Documentation, ScreenName.Permissions);
            GoToCatSubscriptionProcessNextPage();
            HideProgress();
        }

        public async Task SetUserAgreementAsync(bool value)
        {
            // The localized Yes or No text is recorded as the value of the interaction event.
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.Documentation, InteractionType.Button, InteractionNames.AcceptTerms, value ? DocumentationUserAgreementYes : DocumentationUserAgreementNo);
            
            // Only an acceptance requests the process id from the cache, with both flags false.
            // Declining makes no service call.
            if (value)
            {
                await EvreTor.Instance.CatCache.GetProcessId(false, false);
            }
        }

        public void CallSupport()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.Documentation, InteractionType.Button, InteractionNames.ContactUs);
            // Xamarin.Essentials PhoneDialer throws when the device cannot dial. Any exception
            // here shows an information popup instead of reaching the caller.
            try
            {
                PhoneDialer.Open(PhoneNumber);
            }
            catch (Exception)
            {
                NavigationService.ShowInformationPopup(PhoneErrorTitle, PhoneErrorMessage, "", true);
            }
        }
    }
}
