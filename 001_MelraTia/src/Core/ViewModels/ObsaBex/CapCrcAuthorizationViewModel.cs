/*
 * Asks the user to allow a query of their credit-registry data and, if they accept, runs it and
 * decides whether the flow may go on to the simulator. GoToSimulation awaits
 * GetCrcAuthorizationAsync, which hands a lambda to the base CallWebService. The base then reports
 * through CallWebServiceSucceed or CallWebServiceFailed. A ConsultaDadosCRC result goes to
 * VerifyResponsibilities, which either opens the simulation screen or shows an alert whose OK
 * action navigates back. Any other output type, and any failure, returns to the previous screen.
 */
using DorroVan;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Language;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Services.CAPronto;
using System.Threading.Tasks;
using MelraTia.App;
using System.Collections.Generic;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.ObsaBex
{
    public class CapCrcAuthorizationViewModel : CaProntoBaseViewModel
    {
        public string AuthorizationTitle { get => LanguageService["Message_Label_cap_auth_title", "!Autorização!", TextResource.MESSAGE]; }
        public string AuthorizationSubtitle { get => LanguageService["Message_Label_cap_auth_subtitle", "!CONSULTA DOS DADOS CRC!", TextResource.MESSAGE].ToUpper(); }
        public string AuthorizationDescription { get => LanguageService["Message_Label_cap_auth_description", "!Autoriza a consulta dos seus dados disponíveis na Central de Responsabilidade de Crédito do Banco de Portugal?!", TextResource.MESSAGE]; }
        public string AuthorizationSubDescription { get => LanguageService["Message_Label_cap_auth_subdescription", "!A consulta destes dados serve exclusivamente para a gestão e execução do seu eventual pedido de concessão de crédito.!", TextResource.MESSAGE]; }
        public string AuthorizationInfoTitle { get => LanguageService["Message_Label_cap_general_information", "!Informação!", TextResource.MESSAGE]; }
        public string AuthorizationInformation1 { get => LanguageService["Message_Label_cap_auth_info_description1", "!A consulta de dados da CRC serve exclusivamente para a gestão e execução do seu eventual pedido de concessão de crédito.!", TextResource.MESSAGE]; }
        public string AuthorizationInformation2 { get => LanguageService["Message_Label_cap_auth_info_description2", "!Para conhecer melhor os seus direitos em sede de protecção de dados, bem como os responsáveis pelo tratamento dos seus dados pessoais, as finalidades de tratamento, os prazos de conservação, os contactos do encarregado de protecção de dados, e outras informações sobre o tema, consulte a área de Política de Privacidade e Protecção de Dados no site do Banco Exemplo em www.bancoexemplo.example!", TextResource.MESSAGE]; }
        public string CancelAuthLabel { get => LanguageService["Controls_Button_cap_cancel_auth_label", "!Cancelar, não autorizo a consulta!", TextResource.CONTROLS]; }
        public string AllowAuthLabel { get => LanguageService["Controls_Button_cap_allow_auth_label", "!SIM, AUTORIZO A CONSULTA!", TextResource.CONTROLS].ToUpper(); }
        public override string AnalyticsScreenName => AnalyticsEvents.CapCrcAuthorizationNav;

        /// <summary>
        /// This is async void so a view can call it directly, which means the caller cannot await
        /// it or observe exceptions from the awaited call.
        /// </summary>
        public async void GoToSimulation()
        {
            await GetCrcAuthorizationAsync();
        }

        public async Task GetCrcAuthorizationAsync()
        {
            await CallWebService(async () =>
            {
                // The query is keyed only on the taxpayer number of the associated account, which
                // is read from AccountsManager when the lambda runs.
                ConsultaDadosCRCInputData crcInputData = new ConsultaDadosCRCInputData
                {
                    Nif = AccountsManager.AccountAssociatedData.Nif
                };
                // ServiceCalled is set before the invoke so the base handling knows which service
                // is in flight.
                ServiceCalled = nameof(ConsultaDadosCRC);
                return await ServiceManager.Current.Invoke<ConsultaDadosCRC>(crcInputData);
            });
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ConsultaDadosCRCOutputData consultaDadosCRCOutputData:
                    VerifyResponsibilities(consultaDadosCRCOutputData);
                    break;
                default:
                    // An unexpected output type is treated as a dead end. The screen goes back
                    // instead of staying on the authorization prompt.
                    NavigationService.GoBack();
                    break;
            }
        }

        public override void CallWebServiceFailed(System.Exception ex, bool invalidateApplication = true)
        {
            // The base failure handling runs first, with invalidateApplication passed through, and
            // only then does this screen also go back.
            base.CallWebServiceFailed(ex, invalidateApplication);
            NavigationService.GoBack();
        }

        public override void NavigateBack()
        {
            NavigationService.GoBack();
            EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsEvents.CapCrcAuthorizationNav);
        }

        public override void ShowHelp()
        {
            // The two info paragraphs are joined with a blank line between them into one popup
            // body, and the close button label is upper-cased.
            string message = string.Format("{0}\n\n{1}", AuthorizationInformation1, AuthorizationInformation2);
            NavigationService.ShowInformationPopup(AuthorizationInfoTitle, message, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS].ToUpper(), false);
        }

        void VerifyResponsibilities(ConsultaDadosCRCOutputData data)
        {
            List<AlriTo.Core.Framework.Proxies.ObsaBex.Responsabilidade> responsabilities = data.Responsabilidades;

            // A null list is treated like an empty one: there is nothing to check, so the user
            // goes straight on to the simulation.
            if (responsabilities != null)
            {
                foreach (AlriTo.Core.Framework.Proxies.ObsaBex.Responsabilidade responsibility in responsabilities)
                {
                    // The two amounts of each entry are added and tested. For example, 0 + 0
                    // passes, while 0 + 120.50 (or any positive sum) stops the flow at the first
                    // such entry.
                    var value = responsibility.MontVencBanca + responsibility.MontAbatidoBanca;
                    if (value > 0)
                    {
                        ShowError();
                        return;
                    }
                }
            }

            // This is reached only when no entry had a positive sum.
            NavigationService.GoToCapSimulation();
            MelraTia.Core.Utils.AnalyticsHelper.NavigateToScreen(AnalyticsEvents.CapCrcAuthorizationNav, AnalyticsEvents.CapSimParametersNav);
        }

        void ShowError()
        {
            string errorMessage = LanguageService["Message_Label_ap_error_label4", "!Lamentamos mas através deste serviço não é possível dar continuidade ao pedido. Solicitamos que o faça através do Exemplo Online.!", TextResource.MESSAGE];
            string okMessage = LanguageService["Controls_Label_btnNeutral", "!OK!", TextResource.CONTROLS];
            // Closing the alert runs NavigateBack, which leaves this screen and logs a back press.
            System.Action okAction = new System.Action(() => NavigateBack());
            EvreTor.Instance.AlertsService.ShowAlert(string.Empty, errorMessage, okMessage, okAction, true);
        }

    }
}
