/*
 * Offers a shared way to abandon account creation. Subclasses call CancelAccountCreation, which
 * asks for confirmation through AlertsService using localized texts. Only the positive choice
 * records an analytics event, clears the cached account creation data and returns to the ads
 * screen.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.Cmd.Base
{
    public abstract class CmdBaseAccountCreationViewModel : CmdBaseViewModel
    {
        /// <summary>
        /// The LanguageService indexer takes a key, a fallback text and a resource category; these
        /// three properties supply the dialog's message and its two labels.
        /// </summary>
        string CmdAccountCreationDialogConfirmationCancelMessage => LanguageService["Message_cmd_ac_dialog_cancel_message", "!Ao Cancelar o processo, este continuará válido durante algum tempo e poderá ser retomado a qualquer momento. Tem a certeza que deseja terminar a sessão?!", TextResource.MESSAGE];
        
        string CmdAccountCreationDialogConfirmationCancelPositive => LanguageService["Controls_cmd_ac_dialog_cancel_positive", "!Sim!", TextResource.CONTROLS];

        string CmdAccountCreationDialogConfirmationCancelNegative => LanguageService["Controls_cmd_ac_dialog_cancel_negative", "!Não!", TextResource.CONTROLS];

        public void CancelAccountCreation()
        {
            // The title is empty. The negative label is paired with null and the positive label
            // with the lambda, so only the positive choice reaches the cleanup below.
            AlertsService.ShowConfirmation(string.Empty,
                                           CmdAccountCreationDialogConfirmationCancelMessage,
                                           CmdAccountCreationDialogConfirmationCancelNegative,
                                           null,
                                           CmdAccountCreationDialogConfirmationCancelPositive,
                                           () =>
                                           {
                                               // The event is logged first, then the cache is
                                               // cleared before navigating, so the ads screen is
                                               // reached with no leftover creation state.
                                               EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.CmdACCancel);
                                               EvreTor.Instance.CmdClearAccountCreationCache();
                                               NavigationService.GoBackToAds();
                                           });
        }
    }
}
