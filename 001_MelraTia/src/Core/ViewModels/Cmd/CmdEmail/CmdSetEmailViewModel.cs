/*
 * Drives the screen where the user enters the email address for the account process. On load it
 * asks OpeningEmailService for an address already on record and prefills the field. On confirm it
 * checks the format, stores the address in CmdCache, saves it with the cached process id through
 * SaveOpeningEmailService and opens the confirm-email screen. Every failure, including a malformed
 * address, goes to the generic error screen rather than an alert. CmdCache.Email is the state
 * shared with CmdConfirmEmailViewModel, which reads it when resending.
 */
using System.Net.Mail;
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
    public class CmdSetEmailViewModel : CmdBaseEmailViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdSetEmailNav;

        public override bool HasBackButton => false;

        public override string SubtitleText => LanguageService["Message_Label_cmd_email_confirmation_title", "!INSIRA O SEU E-MAIL", TextResource.MESSAGE].ToUpper();

        public override string InfoText => LanguageService["Message_Label_cmd_email_confirmation_Sub_title", "!Insira o seu E-mail para completar os dados que serão enviados para o Banco Exemplo.!", TextResource.MESSAGE];

        public override string OptionalButtonText => string.Empty;

        public override string ConfirmButtonText => LanguageService["Controls_Button_email_confirmation_send_email_button", "!ENVIAR E-MAIL!", TextResource.CONTROLS].ToUpper();

        /// <summary>
        /// The base load is awaited first. The lookup then runs and may overwrite the field when it
        /// returns.
        /// </summary>
        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            await ValidateEmailAsync();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdsetemail");
            base.ViewWillAppear();

            // Prefills from the cache each time the view appears, so a value stored on an earlier
            // visit or by the lookup is shown again.
            TextInput = EvreTor.Instance.CmdCache.Email;
        }

        public override async Task NavigateNextAsync()
        {
            // Invalid input shows no alert here; it is reported and the flow leaves for the
            // generic error screen.
            if (!IsValid())
            {
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdSetEmailNav, AnalyticsEvents.CmdConfirmEmailSaveError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }
            
            EvreTor.Instance.AlertsService.ShowServiceProcessing();
            // The cache is written before the save request, so it holds the typed address even
            // when the save fails.
            EvreTor.Instance.CmdCache.Email = TextInput;

            var processId = await EvreTor.Instance.CmdCache.GetProcessId();

            var request = new SaveOpeningEmailRequest
            {
                Email = TextInput,
                ProcessId = processId,
            };

            var result = await SaveOpeningEmailService.Invoke(request);

            EvreTor.Instance.AlertsService.HideServiceProcessing();

            if (!result)
            {
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdSetEmailNav, AnalyticsEvents.CmdConfirmEmailSaveError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }
            
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdSetEmailNav, AnalyticsEvents.CmdConfirmEmailNav);
            NavigationService.GoToCmdConfirmEmail();
        }

        public override bool IsValid()
        {
            try
            {
                var m = new MailAddress(TextInput);
                return m.Address == TextInput;
            }
            catch
            {
                return false;
            }
        }

        private async Task ValidateEmailAsync()
        {
            // A null result leaves both the cache and the field unchanged.
            var emailResult = await OpeningEmailService.Invoke();

            if (emailResult == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(emailResult.Email))
            {
                EvreTor.Instance.CmdCache.Email = emailResult.Email;
            }

            // A null or empty cache becomes an empty string, so the field is never null after a
            // lookup. RaiseAllPropertiesChanged then refreshes every binding, not only TextInput.
            TextInput = string.IsNullOrEmpty(EvreTor.Instance.CmdCache.Email) ? string.Empty : EvreTor.Instance.CmdCache.Email;
            RaiseAllPropertiesChanged();
        }
    }
}
