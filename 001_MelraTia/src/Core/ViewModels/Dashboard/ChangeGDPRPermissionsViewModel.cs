/*
 * Shows and changes the customer's two marketing consents, for the group's own products and for
 * third-party products, and links to the privacy policy. ViewDidLoad shows a busy indicator, logs
 * analytics and queries the current consents for the customer number. On success,
 * CallWebServiceSucceed copies both flags into OwnPermissionState and ThirdPartyPermissionState
 * and sets ServiceCallCompleted. UpdatePermissionStateForAsync flips one flag locally and sends
 * both flags to the change service, so the server gets the full pair every time. Until the query
 * succeeds, both flags keep their default of false. OpenPrivacyPolicyAlert asks for confirmation
 * and then runs TextClickAction, which the view supplies.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;
using MelraTia.Core.Services;

namespace MelraTia.Core.ViewModels.Dashboard
{
    public class ChangeGDPRPermissionsViewModel : CABaseViewModel
    {
        /// <summary>
        /// Local copies of the two consents; the load path writes them and the update path toggles
        /// them and sends them.
        /// </summary>
        public bool OwnPermissionState;
        public bool ThirdPartyPermissionState;
        /// <summary>
        /// Becomes true only when the consent query returns its own output type; nothing in this
        /// class resets it.
        /// </summary>
        public bool ServiceCallCompleted;

        public string OwnPermissionText => LanguageService[$"Message_changegdpr_ownmarketing", "!Desejo receber comunicação adequada e personalizada sobre eventos, novidades e benefícios de outros produtos e serviços do Grupo Banco Exemplo.!", TextResource.MESSAGE];
        public string ThirdPartyPermissionText => LanguageService[$"Message_changegdpr_thirdpartymarketing", "!Desejo receber comunicação adequada e personalizada sobre eventos, novidades e benefícios de outros produtos e serviços de terceiros comercializados pelo Grupo Banco Exemplo.!", TextResource.MESSAGE];
        public string ButtonText => LanguageService[$"Controls_label_changegdpr_privacy_information_link", "!Política de privacidade e protecção de dados do Banco Exemplo!", TextResource.CONTROLS];
        public string UrlLink => LanguageService[$"Custom_changegdpr_privacy_information_link", "https://www.bank.example/institucional/politica-privacidade-e-proteccao-dados", TextResource.CUSTOM_CONTENTS];
        public string Subtitle1Text => LanguageService["Message_changegdpr_main_subtitle", "!Política de privacidade!", TextResource.MESSAGE];
        public string Subtitle2Text => LanguageService["Message_changegdpr_subtitle", "!Gestão de consentimentos!", TextResource.MESSAGE];

        /// <summary>
        /// The view sets this to the action that opens the privacy link; OpenPrivacyPolicyAlert
        /// passes it on as the confirm callback.
        /// </summary>
        public Action TextClickAction { get; set; }

        public ChangeGDPRPermissionsViewModel()
        {
            Title = LanguageService["Menu_Title_PoliticaPrivacidade", " MENUS", TextResource.MENUS];
        }

        public override async void ViewDidLoad()
        {
            base.ViewDidLoad();

            // The busy indicator shows no message; it stays up until the await below returns.
            EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);
            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.ConsultaConsentimentosCliente, AnalyticsScreenName), AnalyticsScreenName);

            // The query needs only the customer number from the associated account data.
            var input = new ConsultaConsentimentosClienteData
            {
                NrCliente = AccountsManager.AccountAssociatedData.CustomerNumber
            };

            ServiceCalled = nameof(ConsultaConsentimentosCliente);
            await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaConsentimentosCliente>(input), false);

            // Hidden after CallWebService returns, whatever the call's outcome, and before
            // UpdateView refreshes the screen.
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            UpdateView();
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            // Outputs of other types, such as the change call's response, go to the base handler
            // and leave the flags untouched.
            if (!(output is ConsultaConsentimentosClienteOuputData outputData))
            {
                base.CallWebServiceSucceed(output);
                return;
            }

            // The consent query is the only output that skips the base handler here.
            ServiceCallCompleted = true;

            if (!(output is ConsultaConsentimentosClienteOuputData consultaConsentimentosClienteOutput))
                return;

            // ProdutosNaoSimilares feeds the own-group consent and ProdutosDeTerceiros the
            // third-party consent; the same mapping is used when sending changes.
            OwnPermissionState = consultaConsentimentosClienteOutput.ProdutosNaoSimilares;
            ThirdPartyPermissionState = consultaConsentimentosClienteOutput.ProdutosDeTerceiros;
        }

        public async Task UpdatePermissionStateForAsync(GDPRPermissionType type)
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);

            // Only Own and ThirdParty flip a flag; any other value flips nothing, but both current
            // flags are still sent.
            switch (type)
            {
                case GDPRPermissionType.Own:
                    // Example: Own is false and ThirdParty is true; after toggling Own, the
                    // request carries ProdutosNaoSimilares true and ProdutosDeTerceiros true.
                    OwnPermissionState = !OwnPermissionState;
                    break;
                case GDPRPermissionType.ThirdParty:
                    ThirdPartyPermissionState = !ThirdPartyPermissionState;
                    break;
            }

            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.AlteracaoConsentimentosCliente, AnalyticsScreenName), AnalyticsScreenName);

            // Both flags are always sent together, so the untouched consent is sent again with its
            // current local value.
            var input = new AlteracaoConsentimentosClienteData
            {
                NrCliente = AccountsManager.AccountAssociatedData.CustomerNumber,
                ProdutosNaoSimilares = OwnPermissionState,
                ProdutosDeTerceiros = ThirdPartyPermissionState
            };

            ServiceCalled = nameof(AlteracaoConsentimentosCliente);
            await CallWebService(async () => await ServiceManager.Current.Invoke<AlteracaoConsentimentosCliente>(input), false);

            EvreTor.Instance.AlertsService.HideServiceProcessing();
            // Notifies for all properties so the switches re-read both flags after the call.
            RaiseAllPropertiesChanged();
        }

        public void OpenPrivacyPolicyAlert()
        {
            var message = LanguageService[
                $"Message_Label_open_cmd_privacy_policy_url",
                "!Deseja navegar para a página a partir do seu browser?!", TextResource.MESSAGE];
            var cancelText = LanguageService[$"Controls_Label_btnNegative", "!Não!", TextResource.CONTROLS];
            var positiveText = LanguageService[$"Controls_Label_btnPositive", "!Sim!", TextResource.CONTROLS];

            // The cancel action is null, so "No" only closes the dialog; "Yes" runs
            // TextClickAction, or passes null if the view never set it.
            AlertsService.ShowConfirmation(string.Empty, message, cancelText, null, positiveText, TextClickAction);
        }
    }
}
