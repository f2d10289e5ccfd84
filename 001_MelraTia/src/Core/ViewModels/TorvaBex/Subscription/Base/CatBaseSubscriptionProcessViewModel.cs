/*
 * Shared base for the subscription-flow screens. It supplies the cancel labels and toolbar title
 * and maps each CatSubscriptionProgress step to its analytics context and screen name. Actual
 * navigation is left to the subclass through GoBack and GoBackFromCancellationPopup. Each
 * construction clears the two PDF-read flags in CatCache. CancelSubscriptionProcess asks for
 * confirmation before leaving. GoBackFrom logs a back step toward the target screen, or hands off
 * to GoBack when the target is out of range.
 */
using MelraTia.Core.Enum;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using System.Diagnostics.CodeAnalysis;
using MelraTia.App;
using System;
using MelraTia.Core.Services;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionProcessViewModel : CatBaseProcessViewModel
    {
        /// <summary>
        /// The subclass performs the back navigation. GoBackFrom calls it only when next lies
        /// outside 0 to 9.
        /// </summary>
        protected abstract void GoBack(ScreenAnalyticContext context);
        /// <summary>
        /// Runs only when the user picks the positive answer in the cancel confirmation.
        /// </summary>
        protected abstract void GoBackFromCancellationPopup(ScreenAnalyticContext context);

        public string SubscriptionProcessCancel => LanguageService[
            "Controls_cat_toolbar_cancel",
            "!cancelar!",
            TextResource.CONTROLS].ToUpper();

        public override string CatProcessDialogConfirmationCancelMessage => LanguageService[
            "Message_cat_subscriptionprocess_dialog_cancel_message",
            "!Deseja cancelar o processo de adesão do jovem?!",
            TextResource.MESSAGE];

        public override string CatProcessDialogConfirmationCancelPositive => LanguageService[
            "Controls_cat_subscriptionprocess_dialog_cancel_positive",
            "!Sim!",
            TextResource.CONTROLS];

        public override string CatProcessDialogConfirmationCancelNegative => LanguageService[
            "Controls_cat_subscriptionprocess_dialog_cancel_negative",
            "!Não!",
            TextResource.CONTROLS];

        /// <summary>
        /// The flow counts nine steps, one for each CatSubscriptionProgress case handled in the
        /// switches below.
        /// </summary>
        public override int TotalSteps => 9;

        public CatBaseSubscriptionProcessViewModel()
        {
            Title = LanguageService[
                "Message_cat_subscriptionprocess_toolbar_title",
                "!Adesão!",
                TextResource.MESSAGE];

            // These run whenever any subclass is constructed, so opening any screen of the flow
            // resets both flags to false.
            EvreTor.Instance.CatCache.CGPdfRead = false;
            EvreTor.Instance.CatCache.PPPdfRead = false;
        }

        /// <summary>
        /// Logs the cancel tap under the current screen's context, then shows the confirmation. The
        /// negative handler only logs "No"; the positive handler calls GoBackFromCancellationPopup
        /// with that same context.
        /// </summary>
        public void CancelSubscriptionProcess(CatSubscriptionProgress catSubscriptionProgress)
        {
            ScreenAnalyticContext context = GetContextFromScreen(catSubscriptionProgress);

            EvreTor.Instance.AnalyticsServiceTeen.Interaction(context, InteractionType.Button,
                InteractionNames.Cancel);

            AlertsService.ShowConfirmation(
                string.Empty, 
                CatProcessDialogConfirmationCancelMessage, 
                CatProcessDialogConfirmationCancelNegative, 
                () => EvreTor.Instance.AnalyticsServiceTeen.Interaction(context,
                    InteractionType.PopUp, InteractionNames.No),
                CatProcessDialogConfirmationCancelPositive, 
                () =>
                {
                    GoBackFromCancellationPopup(context);
                });
        }

        [SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
        public void GoBackFrom(CatSubscriptionProgress current, CatSubscriptionProgress next)
        {
            ScreenAnalyticContext context = GetContextFromScreen(current);

            // Fallback used when next is within 0 to 9 but matches none of the cases below.
            string screenName = ScreenName.TeenData;

            // Checks the numeric enum value. For example, -1 skips both analytics calls and goes
            // straight to GoBack.
            if ((int)next < 0 || (int)next > 9)
            {
                GoBack(context);
                return;
            }

            switch (next)
            {
                case CatSubscriptionProgress.TeenData:
                    screenName = ScreenName.TeenData;
                    break;
                case CatSubscriptionProgress.TeenPhone:
                    screenName = ScreenName.TeenPhone;
                    break;
                case CatSubscriptionProgress.SmsCode:
                    screenName = ScreenName.SmsCode;
                    break;
                case CatSubscriptionProgress.DefinePIN:
                    screenName = ScreenName.SetPin;
                    break;
                case CatSubscriptionProgress.ConfirmPIN:
                    screenName = ScreenName.ConfirmPin;
                    break;
                case CatSubscriptionProgress.TeenEmail:
                    screenName = ScreenName.TeenEmail;
                    break;
                case CatSubscriptionProgress.EmailCode:
                    screenName = ScreenName.EmailCode;
                    break;
                case CatSubscriptionProgress.Documentation:
                    screenName = ScreenName.Documentation;
                    break;
                case CatSubscriptionProgress.Permission:
                    screenName = ScreenName.Permissions;
                    break;
            }

            EvreTor.Instance.AnalyticsServiceTeen.Interaction(context, InteractionType.Button,
                InteractionNames.Back);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(context, screenName);

        }

        /// <summary>
        /// Any step without a case falls back to the TeenData context. DefinePIN maps to SetPin,
        /// and Permission maps to Permissions.
        /// </summary>
        private static ScreenAnalyticContext GetContextFromScreen(CatSubscriptionProgress catSubscriptionProgress)
        {
            ScreenAnalyticContext context = ScreenContext.TeenData;
            switch (catSubscriptionProgress)
            {
                case CatSubscriptionProgress.TeenData:
                    context = ScreenContext.TeenData;
                    break;
                case CatSubscriptionProgress.TeenPhone:
                    context = ScreenContext.TeenPhone;
                    break;
                case CatSubscriptionProgress.SmsCode:
                    context = ScreenContext.SmsCode;
                    break;
                case CatSubscriptionProgress.DefinePIN:
                    context = ScreenContext.SetPin;
                    break;
                case CatSubscriptionProgress.ConfirmPIN:
                    context = ScreenContext.ConfirmPin;
                    break;
                case CatSubscriptionProgress.TeenEmail:
                    context = ScreenContext.TeenEmail;
                    break;
                case CatSubscriptionProgress.EmailCode:
                    context = ScreenContext.EmailCode;
                    break;
                case CatSubscriptionProgress.Documentation:
                    context = ScreenContext.Documentation;
                    break;
                case CatSubscriptionProgress.Permission:
                    context = ScreenContext.Permissions;
                    break;
            }

            return context;
        }
    }
}
