/*
 * Shared base for the three-step PIN change flow. It supplies the toolbar title and cancel dialog
 * texts, and maps each CatChangePinProgress step to the analytics context and screen name logged
 * when the user cancels or goes back. Subclasses decide how a confirmed cancel navigates by
 * implementing NavigateBack.
 */
using MelraTia.App;
using MelraTia.Core.Enum;
using MelraTia.Core.Output;
using MelraTia.Core.Utils;
using TextResource = MelraTia.Core.Language.TextResource;
using MelraTia.Core.ViewModels.TorvaBex.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.Base
{
    public abstract class CatBasePinChangeProcessViewModel : CatBaseProcessViewModel
    {
        public string ChangePinCancel => LanguageService["Controls_cat_toolbar_cancel", "!cancelar!", TextResource.CONTROLS].ToUpper();

        public override string CatProcessDialogConfirmationCancelMessage => LanguageService["Message_cat_pinchangeprocess_dialog_cancel_message", "!Deseja cancelar o processo de alteração de pin do jovem?!", TextResource.MESSAGE];
        public override string CatProcessDialogConfirmationCancelPositive => LanguageService["Controls_cat_pinchangeprocess_dialog_cancel_positive", "!Sim!", TextResource.CONTROLS];
        public override string CatProcessDialogConfirmationCancelNegative => LanguageService["Controls_cat_pinchangeprocess_dialog_cancel_negative", "!Não!", TextResource.CONTROLS];
        public override int TotalSteps => 3;

        public CatBasePinChangeProcessViewModel()
        {
            Title = LanguageService["Message_cat_pinchangeprocess_toolbar_title", "!Alterar PIN!", TextResource.MESSAGE];
        }

        /// <summary>
        /// The Cancel button tap is logged before the dialog is shown, so it is recorded even when
        /// the user then declines.
        /// </summary>
        public void CancelPinChangeProcess(CatChangePinProgress catSubscriptionProgress)
        {
            var context = GetContextFromScreen(catSubscriptionProgress);
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(context, InteractionType.Button, InteractionNames.Cancel);
            // Arguments run title (empty), message, negative text with its callback, then positive
            // text with its callback; only the positive answer leaves the flow via NavigateBack,
            // while the negative answer just logs the No tap.
            AlertsService.ShowConfirmation(string.Empty, CatProcessDialogConfirmationCancelMessage, CatProcessDialogConfirmationCancelNegative, () => EvreTor.Instance.AnalyticsServiceTeen.Interaction(context, InteractionType.PopUp, InteractionNames.No), CatProcessDialogConfirmationCancelPositive, () =>
            {
                NavigateBack(context);
            });
        }

        protected abstract void NavigateBack(ScreenAnalyticContext context);

        /// <summary>
        /// Logs a Back tap in the current step's context, then a navigation to the screen named for
        /// the target step. Example: current Password and next DefinePin give context SmPassword
        /// and screen name SetPin; any next value not listed falls to ActiveSubscriptionManagement.
        /// </summary>
        public void GoBackFrom(CatChangePinProgress current, CatChangePinProgress next)
        {
            var currentScreenContext = GetContextFromScreen(current);
            string screenName;
            switch (next)
            {
                case CatChangePinProgress.ConfirmPin:
                    screenName = ScreenName.ConfirmPin;
                    break;
                case CatChangePinProgress.DefinePin:
                    screenName = ScreenName.SetPin;
                    break;
                // Password as the target also reports the ConfirmPin screen name.
                case CatChangePinProgress.Password:
                    screenName = ScreenName.ConfirmPin;
                    break;
                default:
                    screenName = ScreenName.ActiveSubscriptionManagement;
                    break;
            }

            EvreTor.Instance.AnalyticsServiceTeen.Interaction(currentScreenContext, InteractionType.Button, InteractionNames.Back);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(currentScreenContext, screenName);
        }

        /// <summary>
        /// Starts from TeenData and replaces it only for the three listed steps, so any other value
        /// reports the TeenData context.
        /// </summary>
        internal static ScreenAnalyticContext GetContextFromScreen(CatChangePinProgress catSubscriptionProgress)
        {
            ScreenAnalyticContext context = ScreenContext.TeenData;
            switch (catSubscriptionProgress)
            {
                case CatChangePinProgress.ConfirmPin:
                    context = ScreenContext.SmConfirmPin;
                    break;
                case CatChangePinProgress.DefinePin:
                    context = ScreenContext.SmSetPin;
                    break;
                case CatChangePinProgress.Password:
                    context = ScreenContext.SmPassword;
                    break;
            }
            return context;
        }
    }
}
