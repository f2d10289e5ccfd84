/*
 * Drives the permissions step at the end of the subscription flow. It holds two toggles, one for
 * PIN change and one for photo upload, and creates the subscription when the user confirms. It
 * then sends one permission update per toggle and, once both updates succeed, writes two document
 * PDFs and hands over to the subclass's QR code screen. Control runs GoToQRCode, then
 * CreateSubscriptionTorvaBexServiceCall, then CallWebServiceSucceed with the create result, then
 * the two update calls, then CallWebServiceSucceed twice with SucessData. The selected teen in
 * TeenHelper is shared state: the create result writes the subscription id into it, and both
 * updates read it back.
 */
using DorroVan;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.App;
using MelraTia.Core.Enum;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionPermissionsViewModel : CatBaseViewModel
    {
        /// <summary>
        /// Counts SucessData results since ViewDidLoad. The PDF and navigation block runs only when
        /// the count equals exactly 2, so a third success does nothing.
        /// </summary>
        private int _permissionsUpdate;
        private bool _photoPermission;
        private bool _changePinPermission;
        /// <summary>
        /// Log entry id taken from the create result and stored so that both PDFs generated later
        /// are tagged with it.
        /// </summary>
        private long _logEntryId;

        /// <summary>
        /// The subclass supplies the move to the created-QR-code screen. It is called only after
        /// two update successes have been counted.
        /// </summary>
        protected abstract void GoToCreatedQRCode();

        public string PermissionsTitle => LanguageService[
            "Message_cat_permissions_title",
            "!Estamos Quase no Fim!",
            TextResource.MESSAGE];

        public string PermissionsInfo => LanguageService[
            "Message_cat_permissions_info",
            "!Precisamos que dê permissão para o jovem possa alterar o PIN ou fazer upload de fotografias na app CA Teen.!",
            TextResource.MESSAGE];

        public string PermissionsPin => LanguageService[
            "Message_cat_permissions_pin",
            "!Permissão de Alteração de PIN!",
            TextResource.MESSAGE];
        
        public string PermissionsPinText => LanguageService[
            "Message_cat_permissions_pin_text",
            "!Active ou desactive a permissão de alteração do PIN de acesso à app CA Teen.!",
            TextResource.MESSAGE];

        public string PermissionsPhoto => LanguageService[
            "Message_cat_permissions_photo",
            "!Permissão de Upload de Fotografias!",
            TextResource.MESSAGE];
        
        public string PermissionsPhotoText => LanguageService[
            "Message_cat_permissions_photo_text",
            "!Active ou desactive a permissão de upload de fotografias à app CA Teen.!",
            TextResource.MESSAGE];

        public string PermissionsConfirmButtonText => LanguageService[
            "Controls_cat_permissions_confirm_button_text",
            "!Confirmar!",
            TextResource.CONTROLS].ToUpper();

        public string DocumentationGeneralConditions => LanguageService[
            "Message_cat_documentation_general_conditions",
            "!Termos e Condições!",
            TextResource.MESSAGE];

        public string DocumentationPrivacyPolicies => LanguageService[
            "Message_cat_documentation_privacy_policies",
            "!Informação sobre Tratamento de Dados Pessoais!",
            TextResource.MESSAGE];

        /// <summary>
        /// Fetched through LanguageService like the display texts. The result is used only as the
        /// document id passed to PDF generation in CallWebServiceSucceed;
        /// DocumentationPrivacyPoliciesId below is used the same way.
        /// </summary>
        public string DocumentationGeneralConditionsId => LanguageService[
            "Message_cat_documentation_general_conditions_id",
            "316",
            TextResource.MESSAGE];

        public string DocumentationPrivacyPoliciesId => LanguageService[
            "Message_cat_documentation_privacy_policies_id",
            "315",
            TextResource.MESSAGE];

        /// <summary>
        /// Set in ViewDidLoad. The service calls below call TeenHelper.GetSelected() again instead
        /// of reading this property.
        /// </summary>
        public ClientTorvaBexData SelectedTeen { get; private set; }

        /// <summary>
        /// The setter stores the value and logs the toggle to analytics as "Sim" or "Não". Every
        /// assignment logs, even when the value is unchanged. The stored value reaches the server
        /// only when UpdateChangePhotoPermissions runs after the create call.
        /// </summary>
        public bool PhotoPermission
        {
            get => _photoPermission;
            set 
            {
                _photoPermission = value;

                EvreTor.Instance.AnalyticsServiceTeen.Interaction(
                    ScreenContext.Permissions, InteractionType.Button,
                    InteractionNames.PhotoUploadPermission, value?"Sim":"Não");
            }
        }
        
        /// <summary>
        /// Same pattern as PhotoPermission. The stored value is sent by UpdateChangePinPermissions.
        /// </summary>
        public bool ChangePinPermission
        {
            get => _changePinPermission;
            set
            {
                _changePinPermission = value;

                EvreTor.Instance.AnalyticsServiceTeen.Interaction(
                    ScreenContext.Permissions, InteractionType.Button,
                    InteractionNames.PinChangePermission, value?"Sim":"Não");
            }
        }

        /// <summary>
        /// Confirm-button entry point. It logs the Next interaction and then starts the create
        /// call; the toggle values are sent later, after the create succeeds.
        /// </summary>
        public void GoToQRCode()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.Permissions, InteractionType.Button, InteractionNames.Next);

            CreateSubscriptionTorvaBexServiceCall();
        }

        public override async Task ViewDidLoad()
        {
            SelectedTeen = TeenHelper.GetSelected();
            // Reset on each load, so a reloaded screen needs two fresh update successes before it
            // navigates.
            _permissionsUpdate = 0;

            await base.ViewDidLoad();
        }

        /// <summary>
        /// Builds the create request from the selected teen's card number and client number. The
        /// result is not returned here; it arrives in CallWebServiceSucceed.
        /// </summary>
        public async void CreateSubscriptionTorvaBexServiceCall()
        {
            ClientTorvaBexData teen = TeenHelper.GetSelected();

            CreateSubscriptionTorvaBexInputData teenInput = new CreateSubscriptionTorvaBexInputData
            {
                NrCartao = teen.NrCartao,
                NrClienteTorvaBex = teen.NrClienteTorvaBex
            };

            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.Permissions, ServiceNames.CreateSubscription);

            await CallWebService(async () => await ServiceManager.Current.Invoke<CreateSubscriptionTorvaBex>(teenInput));
        }

        /// <summary>
        /// Sends PermissionId 1 with the current ChangePinPermission value; needs NrAdesaoTorvaBex,
        /// which is only set once the create call has succeeded.
        /// </summary>
        private async Task UpdateChangePinPermissions()
        {
            ClientTorvaBexData teen = TeenHelper.GetSelected();

            UpdateSubscriptionPermissionInputData input = new UpdateSubscriptionPermissionInputData
            {
                Activated = ChangePinPermission,
                NrAdesaoTorvaBex = teen.NrAdesaoTorvaBex,
                PermissionId = 1
            };

            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.Permissions, ServiceNames.UpdateSubscriptionPermissions);

            await CallWebService(async () => await ServiceManager.Current.Invoke<UpdateSubscriptionPermission>(input));
        }

        /// <summary>
        /// Same as UpdateChangePinPermissions but sends PermissionId 2 with the PhotoPermission
        /// value. It also depends on the subscription id saved by the create result.
        /// </summary>
        private async Task UpdateChangePhotoPermissions()
        {
            ClientTorvaBexData teen = TeenHelper.GetSelected();

            UpdateSubscriptionPermissionInputData input = new UpdateSubscriptionPermissionInputData
            {
                Activated = PhotoPermission,
                NrAdesaoTorvaBex = teen.NrAdesaoTorvaBex,
                PermissionId = 2
            };

            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.Permissions, ServiceNames.UpdateSubscriptionPermissions);

            await CallWebService(async () => await ServiceManager.Current.Invoke<UpdateSubscriptionPermission>(input));
        }

        /// <summary>
        /// Routes service results. A create result with a non-null SubscriptionId triggers both
        /// updates; a create result whose SubscriptionId is null matches no case and is ignored.
        /// </summary>
        public override async void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case CreateSubscriptionTorvaBexOutputData result when result.SubscriptionId != null:
                    ClientTorvaBexData teen = TeenHelper.GetSelected();
                    // The subscription id has to be saved to the selected teen before the updates,
                    // because both of them read NrAdesaoTorvaBex back from TeenHelper.
                    teen.NrAdesaoTorvaBex = result.SubscriptionId;
                    _logEntryId = result.PmcLogEntryId;
                    TeenHelper.SetSelected(teen);

                    // The two updates are awaited in order. Each update's success re-enters this
                    // method through the SucessData case.
                    await UpdateChangePinPermissions();

                    await UpdateChangePhotoPermissions();

                    break;
                // Every SucessData result counts, whichever call produced it. For example, the PIN
                // update success makes the count 1, and the photo update success makes it 2, which
                // runs the block below.
                case SucessData _:
                    _permissionsUpdate++;
                    if (_permissionsUpdate == 2)
                    {
                        // Progress stays visible while both PDFs are created one after the other
                        // on background tasks, privacy policy first and then general conditions.
                        // Both PDFs are tagged with _logEntryId.
                        ShowProgress("");
                        await Task.Run(async () =>
                            await PDFUtils.CreateTorvaBexDocsPDFAsync(DocumentationPrivacyPoliciesId, true, false, DocumentationPrivacyPolicies, _logEntryId));
                        await Task.Run(async () =>
                            await PDFUtils.CreateTorvaBexDocsPDFAsync(DocumentationGeneralConditionsId, true, false, DocumentationGeneralConditions, _logEntryId));
                        HideProgress();

                        // The finish and the navigation are logged under the ConfirmPin context,
                        // not under Permissions.
                        EvreTor.Instance.AnalyticsServiceTeen.OperationFinished(ScreenContext.ConfirmPin);
                        EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.ConfirmPin, ScreenName.QrCodeSubscriptionCreated);

                        GoToCreatedQRCode();
                    }
                    break;
            }
        }
    }
}
