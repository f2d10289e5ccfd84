/*
 * Drives the screen where the user types the code sent by email during the account process.
 * NavigateNextAsync sends the typed code and the cached process id to the validation service. On
 * failure it shows an alert and stays on this screen; on success it moves to the completion
 * screen. OnRequestRedoAsync re-sends the opening email to the address that CmdSetEmailViewModel
 * stored in CmdCache. Both wrap their service call between ShowServiceProcessing and
 * HideServiceProcessing, and both read the process id from CmdCache.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.Language;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.Base;

namespace MelraTia.Core.ViewModels.Cmd.CmdEmail
{
    public class CmdConfirmEmailViewModel : CmdBaseEmailViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdConfirmEmailNav;
        
        /// <summary>
        /// Back is enabled here, while CmdSetEmailViewModel returns false for the same property.
        /// </summary>
        public override bool HasBackButton => true;

        public override string SubtitleText => LanguageService["Message_Label_cmd_code_confirmation_title", "!INSIRA O CÓDIGO DE CONFIRMAÇÃO QUE RECEBEU NO E-MAIL", TextResource.MESSAGE].ToUpper();

        public override string InfoText => LanguageService["Message_Label_cmd_code_confirmation_sub_title", "!Insira o código que recebeu no E-mail, para concluir a autenticação pela Chave Móvel Digital.!", TextResource.MESSAGE];

        public override string OptionalButtonText => LanguageService["Controls_Label_cmd_new_code_confirmation", "!Receber novo código por E-mail!", TextResource.CONTROLS];

        public override string ConfirmButtonText => LanguageService["Controls_Button_code_confirmation_conclude_button", "!CONCLUIR AUTENTICAÇÃO!", TextResource.CONTROLS].ToUpper();

        public override void ViewWillAppear()
        {
            // The location id is set before the base call, so it is already in place for whatever
            // base.ViewWillAppear does with it.
            EvreTor.Instance.LocationID = GetLocationIDString("cmdconfirmemail");
            base.ViewWillAppear();
        }

        public override async Task NavigateNextAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing();

            var processId = await EvreTor.Instance.CmdCache.GetProcessId();

            var request = new ValidateEmailRequest
            {
                ProcessId = processId,
                Token = TextInput,
            };

            var result = await ValidateEmailService.Invoke(request);

            EvreTor.Instance.AlertsService.HideServiceProcessing();

            // A null result and a result with IsValid false are handled the same way. The failure
            // is reported and an alert is shown with no navigation, so the user can retype the
            // code.
            if (result == null || !result.IsValid)
            {
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdConfirmEmailNav, AnalyticsEvents.CmdConfirmEmailValidateError));
                ShowError();
                return;
            }
            
            // Only a valid code reaches this point; the success events are logged before
            // navigating to the completion screen.
            EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.CmdAmaComplete);
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdSetEmailNav, AnalyticsEvents.CmdAmaSuccessNav);
            NavigationService.GoToCmdGovAuthenticationComplete();
        }

        /// <summary>
        /// Uses CmdCache.Email, which CmdSetEmailViewModel writes before its own save, so the
        /// resend goes to the address last submitted there.
        /// </summary>
        public override async Task OnRequestRedoAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing();

            var processId = await EvreTor.Instance.CmdCache.GetProcessId();

            var request = new SaveOpeningEmailRequest
            {
                Email = EvreTor.Instance.CmdCache.Email,
                ProcessId = processId,
            };

            var result = await SaveOpeningEmailService.Invoke(request);
            
            EvreTor.Instance.AlertsService.HideServiceProcessing();

            // On success nothing more happens and the user stays here to type the newly sent code.
            // A failed resend leaves for the generic error screen instead of showing an alert.
            if (!result)
            {
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdConfirmEmailNav, AnalyticsEvents.CmdConfirmEmailSaveError));
                NavigationService.GoToCmdUnspecifiedError();
            }
        }

        /// <summary>
        /// Any non-empty text counts as valid, for example "1", and whitespace-only input such as "
        /// " also passes; only the service judges the code itself.
        /// </summary>
        public override bool IsValid()
        {
            return !string.IsNullOrEmpty(TextInput);
        }
        
        /// <summary>
        /// Builds a single-button alert with an empty title, the localized message and dismiss
        /// label, and null as the final argument.
        /// </summary>
        private void ShowError()
        {
            var message = LanguageService["Message_cmd_smscode_invalid_info", "!Código Inválido. Por favor verifique e insira novamente!", TextResource.MESSAGE];
            var dismiss = LanguageService["Controls_Label_btnNeutral", "!OK!", TextResource.CONTROLS];
            EvreTor.Instance.AlertsService.ShowAlert(string.Empty, message, dismiss, null);
        }
    }
}
