/*
 * Shows and edits one selected teen's subscription. The constructor snapshots the teen from
 * TeenHelper, ViewWillAppear asks the service for its permissions, and CallWebServiceSucceed turns
 * that reply into the switch states. Each public Update method first stores the switch value in
 * its property and logs the interaction, then hands over to a private method that reads that
 * property to build the request, so the assignment must come first. The account switch also
 * rewrites the teen's state locally and through TeenHelper. Subclasses supply the cancel and
 * change-PIN navigation.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.Base
{
    /// <summary>
    /// Subclasses implement GoToCancelSubscription and GoToChangePin; loading, toggling and the
    /// link alerts are handled here.
    /// </summary>
    public abstract class CatBaseSubscriptionManagementTeenDetailsViewModel : CatBaseViewModel
    {
        #region Properties

        // Cat Teen Object
        public ClientTorvaBexData SelectedTeen { get; private set; }

        // Cat Teens Profile Name
        public string CatTeensProfileName { get; set; }

        // Cat Subscription Management Title
        public string SubscriptionManagementTitle
        {
            // Same key and fallback text as the Title set in the constructor, so both show the
            // same text.
            get => LanguageService["Message_cat_subscriptionmanagementprocess_toolbar_title",
                "!CA Teen!", TextResource.MESSAGE];
        }

        // Cat Teen Change Pin
        public string CatTeenChangePinText
        {
            get => LanguageService["Message_cat_teendetails_change_pin_title",
                "!Alterar PIN!", TextResource.MESSAGE];
        }

        // Cat Teen Permissions Title
        public string CatTeenPermissionsTitle
        {
            // Upper-cased after lookup with the current culture, so both the translated text and
            // the fallback show in capitals.
            get => LanguageService["Message_cat_teendetails_permissions_title", 
                "!permissões!", TextResource.MESSAGE].ToUpper();
        }

        // Cat Subscription Permissions Pin
        public string CatSubscriptionPermissionsPin
        {
            get => LanguageService["Message_cat_teendetails_permissions_pin", 
                "!Permissão de Alteração de PIN!", TextResource.MESSAGE];
        }

        // Cat Subscription Permissions Photo
        public string CatSubscriptionPermissionsPhoto
        {
            get => LanguageService["Message_cat_teendetails_permission_photo", 
                "!Permissão de Upload de Fotografias!", TextResource.MESSAGE];
        }

        // Cat Subscription App Access
        public string CatAppAccess
        {
            get => LanguageService["Message_cat_teendetails_app_access", 
                "!Acesso à Aplicação!", TextResource.MESSAGE];
        }

        // Cat Cancel Subscription Button
        public string CatCancelButton
        {
            // Upper-cased like the permissions title, but read from the CONTROLS resource.
            get => LanguageService["Controls_cat_teendetails_cancel_button",
                "!cancelar adesão!", TextResource.CONTROLS].ToUpper();
        }

        // Cat General Condition Button
        public string CatGeneralConditionButton
        {
            get => LanguageService["Controls_cat_teendetails_conditions_button", 
                "!Termos e Condições!", TextResource.CONTROLS];
        }

        // Cat General Condition Link
        public string CatGeneralConditionLink
        {
            // The link is read from CUSTOM_CONTENTS, not from CONTROLS like the button label above
            // it.
            get => LanguageService["Controls_cat_teendetails_conditions_link", 
                "https://www.bank.example/-/media/general-conditions.pdf", TextResource.CUSTOM_CONTENTS];
        }

        // Cat Privacy Policy Button
        public string CatPrivacyPolicyButton
        {
            get => LanguageService["Controls_cat_teendetails_policy_button", 
                "!Informação sobre Tratamento de Dados Pessoais!", TextResource.CONTROLS];
        }

        // Cat Privacy Policy Link
        public string CatPrivacyPolicyLink
        {
            // Nothing in this class reads the link; on confirm the alert runs PrivacyPolicyAction,
            // which is assigned from outside.
            get => LanguageService["Controls_cat_teendetails_policy_link", 
                "https://www.bank.example/-/media/privacy-policy.pdf", TextResource.CUSTOM_CONTENTS];
        }

        // Define AccountStatus
        public bool AccountEnabled { get; set; }

        // Define ChangePhotoPermission
        public bool ChangePhotoPermission { get; set; }

        // Define ChangePinPermission
        public bool ChangePinPermission { get; set; }

        // Privacy Policy Action
        public Action PrivacyPolicyAction { get; set; }

        // General Condition Action
        public Action GeneralConditionAction { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// A teen must be selected before construction: a null from TeenHelper.GetSelected() throws
        /// NullReferenceException when NomeClienteTorvaBex is read. The profile name is copied once
        /// and does not follow later changes to SelectedTeen.
        /// </summary>
        public CatBaseSubscriptionManagementTeenDetailsViewModel()
        {
            // Sets Property Title
            Title = LanguageService["Message_cat_subscriptionmanagementprocess_toolbar_title",
                "!CA Teen!", TextResource.MESSAGE];

            // Gets selected teen
            SelectedTeen = TeenHelper.GetSelected();

            // Gets CATeens Profile Name
            CatTeensProfileName = SelectedTeen.NomeClienteTorvaBex;
        }

        #endregion

        #region OverrideMethods

        /// <summary>
        /// Reloads permissions on each appearance, not only the first, so the switches are
        /// refreshed from the service after returning from another screen; every request here uses
        /// SelectedTeen.NrAdesaoTorvaBex.
        /// </summary>
        public override async void ViewWillAppear()
        {
            base.ViewWillAppear();

            // Set Analytics ServiceCall
            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(
                ScreenContext.ActiveSubscriptionManagement, ServiceNames.GetSubscriptionPermissions);

            // Calls WebService GetSubscriptionPermissions
            await CallWebService(async () =>
                await ServiceManager.Current.Invoke<GetSubscriptionPermissions>(
                    new GetSubscriptionPermissionsInputData()
                    {
                        NrAdesaoTorvaBex = SelectedTeen.NrAdesaoTorvaBex
                    }), true, "");
        }

        #endregion

        #region Update Services

        // Calls WebService UpdateSubscriptionPermission - Change Pin Permission
        public async Task UpdateChangePinPermissions(bool state)
        {
            // Assigned before the private call because UpdateChangePinPermissionsAsync reads
            // ChangePinPermission for Activated; e.g. state false sends Activated = false with
            // PermissionId 1, logged as "Nao".
            ChangePinPermission = state;
            // Set Analytics Intraction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.ActiveSubscriptionManagement,
                InteractionType.Switch, InteractionNames.PinChangePermission,
                state ? "Sim" : "Nao");

            await UpdateChangePinPermissionsAsync();
        }

        // Calls WebService UpdateSubscriptionPermission - Change Photo Permission
        public async Task UpdateChangePhotoPermissionsAsync(bool state)
        {
            // Same pattern as the PIN switch: the property holds the value sent, and the
            // interaction label is "Sim" for true and "Nao" for false.
            ChangePhotoPermission = state;
            // Set Analytics Intraction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.ActiveSubscriptionManagement,
                InteractionType.Switch, InteractionNames.PhotoUploadPermission,
                state ? "Sim" : "Nao");

            // Resolves to the parameterless private overload rather than back to this method,
            // because the argument list is empty.
            await UpdateChangePhotoPermissionsAsync();
        }

        // Calls WebService UpdateSubscriptionPermissions - Account State
        public async Task UpdateAccountStateAsync(bool state)
        {
            // Setting AccountEnabled first decides which branch the private
            // UpdateAccountStateAsync takes.
            AccountEnabled = state;
            // Set Analytics Intraction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.ActiveSubscriptionManagement,
                InteractionType.Switch, InteractionNames.AppAccessPermission,
                state ? "Sim" : "Nao");

            await UpdateAccountStateAsync();
        }

        // Calls WebService UpdateSubscriptionPermission - Change Pin Permission
        private async Task UpdateChangePinPermissionsAsync()
        {
            // PermissionId 1 is the id CallWebServiceSucceed maps to ChangePinPermission, so what
            // is written here is read back into the same switch.
            var input = new UpdateSubscriptionPermissionInputData()
            {
                Activated = ChangePinPermission,
                NrAdesaoTorvaBex = SelectedTeen.NrAdesaoTorvaBex,
                PermissionId = 1
            };

            // Set Analytics ServiceCall
            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.ActiveSubscriptionManagement,
                ServiceNames.UpdateSubscriptionPermissions);

            await CallWebService(async () =>
                await ServiceManager.Current.Invoke<UpdateSubscriptionPermission>(input), true, "");
        }

        // Calls WebService UpdateSubscriptionPermission - Change Photo Permission
        private async Task UpdateChangePhotoPermissionsAsync()
        {
            // PermissionId 2 pairs with ChangePhotoPermission in CallWebServiceSucceed.
            var input = new UpdateSubscriptionPermissionInputData()
            {
                Activated = ChangePhotoPermission,
                NrAdesaoTorvaBex = SelectedTeen.NrAdesaoTorvaBex,
                PermissionId = 2
            };

            // Set Analytics ServiceCall
            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.ActiveSubscriptionManagement,
                ServiceNames.UpdateSubscriptionPermissions);

            await CallWebService(async () =>
                await ServiceManager.Current.Invoke<UpdateSubscriptionPermission>(input), true, "");
        }

        // Calls WebService Update Subscription State
        private async Task UpdateAccountStateAsync()
        {
            // The teen's state is changed in memory and passed to TeenHelper.SetSelected before
            // the request is sent, so neither waits on the service result.
            if (AccountEnabled)
            {
                // If State is enabled, set state to Subscription state "Aceite".
                SelectedTeen.EstadoAdesaoTorvaBex = SubscriptionState.INSIDE_GR8;
                TeenHelper.SetSelected(SelectedTeen);
                var input = new SetSubscriptionStateToActivatedInputData()
                {
                    NrAdesaoTorvaBex = SelectedTeen.NrAdesaoTorvaBex
                };

                // Set Analytics ServiceCall
                EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.ActiveSubscriptionManagement,
                    ServiceNames.ActiveAppAcess);

                await CallWebService(async () =>
                    await ServiceManager.Current.Invoke<SetSubscriptionStateToActivated>(input), true, "");
            }
            else
            {
                // If State is disabled, set state to Subscription state "Vincendo em X dias".
                SelectedTeen.EstadoAdesaoTorvaBex = SubscriptionState.PENDING;
                TeenHelper.SetSelected(SelectedTeen);
                // Both branches send only NrAdesaoTorvaBex; the target state is chosen by the
                // request type, not by a field in the input.
                var input = new SetSubscriptionStateToInactivatedInputData()
                {
                    NrAdesaoTorvaBex = SelectedTeen.NrAdesaoTorvaBex
                };

                // Set Analytics ServiceCall
                EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.ActiveSubscriptionManagement,
                    ServiceNames.DeactivateAppAcess);

                await CallWebService(async () =>
                    await ServiceManager.Current.Invoke<SetSubscriptionStateToInactivated>(input), true, "");
            }
        }

        #endregion
        
        /// <summary>
        /// Call Web Service Succeed Event
        /// </summary>
        /// <param name="output"></param>
        #region CallWebServiceEvents
        public override void CallWebServiceSucceed(OutputData output)
        {
            // Only a GetSubscriptionPermissionsOutputData is handled; any other output returns
            // here and leaves the switches as they are.
            if (!(output is GetSubscriptionPermissionsOutputData data))
                return;
            
            // Taken from the cached teen state, not from the reply: true only when it equals
            // INSIDE_GR8, so PENDING or any other state shows the switch off.
            AccountEnabled = SelectedTeen.EstadoAdesaoTorvaBex == SubscriptionState.INSIDE_GR8;

            // Both permissions reset to false first, so one missing from the reply shows as off
            // instead of keeping an earlier value.
            ChangePhotoPermission = false;
            ChangePinPermission = false;

            // Example: Permissions [{1, true}, {3, true}] gives ChangePinPermission true and
            // ChangePhotoPermission false, and id 3 is ignored; a repeated id keeps its last
            // value. A null Permissions list throws in foreach.
            foreach (var permission in data.Permissions)
            {
                switch (permission.PermissionId)
                {
                    case 1:
                        ChangePinPermission = permission.Activated;
                        break;
                    case 2:
                        ChangePhotoPermission = permission.Activated;
                        break;
                    default:
                        break;
                }
            }
            
            // Notifies for every property before UpdateView, so the refresh runs after the new
            // values are set.
            RaiseAllPropertiesChanged();
            UpdateView();
        }
        #endregion

        #region AlertEvents

        // Open Privacy Policy Alert
        public void OpenPrivacyPolicyAlert()
        {
            // Message and button texts are looked up again each time the alert opens.
            string message = LanguageService["Message_Label_open_cmd_privacy_policy_url",
                "!Deseja navegar para a página a partir do seu browser?!", TextResource.MESSAGE];
            string buttonToCancel = LanguageService["Controls_Label_btnNegative",
                "!Não!", TextResource.CONTROLS];
            string buttonToConfirm = LanguageService["Controls_Label_btnPositive",
                "!Sim!", TextResource.CONTROLS];

            // Empty title and no action for the cancel button; confirm runs the delegate
            // PrivacyPolicyAction holds at the moment this call reads it, so it must be assigned
            // before the alert opens.
            AlertsService.ShowConfirmation(string.Empty, message, buttonToCancel, null,
                buttonToConfirm, PrivacyPolicyAction);
        }

        // Open General Conditions Alert
        public void OpenGeneralConditionsAlert()
        {
            string message = LanguageService["Message_Label_open_cmd_privacy_policy_url",
                "!Deseja navegar para a página a partir do seu browser?!", TextResource.MESSAGE];
            string buttonToCancel = LanguageService["Controls_Label_btnNegative",
                "!Não!", TextResource.CONTROLS];
            string buttonToConfirm = LanguageService["Controls_Label_btnPositive",
                "!Sim!", TextResource.CONTROLS];

            // Same texts as the privacy alert; only the confirm action differs, read from
            // GeneralConditionAction when this call runs.
            AlertsService.ShowConfirmation(string.Empty, message, buttonToCancel, null,
                buttonToConfirm, GeneralConditionAction);
        }

        #endregion

        #region Actions

        /// <summary>
        /// Left to subclasses, which choose the navigation target; nothing in this class calls it.
        /// </summary>
        public abstract Task GoToCancelSubscription();

        /// <summary>
        /// Abstract as well; each subclass supplies the navigation.
        /// </summary>
        public abstract Task GoToChangePin();

        #endregion
    }
}
