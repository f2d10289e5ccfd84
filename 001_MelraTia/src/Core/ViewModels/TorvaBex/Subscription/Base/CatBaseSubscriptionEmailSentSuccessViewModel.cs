/*
 * Shows the confirmation that a code was emailed and sends the user on to code entry. NavigateNext
 * and Close differ only in the interaction they log; both record navigation to the EmailCode
 * screen and call the subclass's GoToCatSubscriptionFromFullScreenProcessNextPage.
 */
using System;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Core.Utils;
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.Core.Enum;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionEmailSentSuccessViewModel : CatBaseSuccessViewModel
    {
        public override string SuccessTitle { get { return LanguageService["Message_cat_emailsentsuccess_title", "!E-mail Enviado!", TextResource.MESSAGE]; } }

        /// <summary>
        /// SuccessInfo is assigned once here, unlike the getter texts, so it keeps the text from
        /// the language in use when the view model is created.
        /// </summary>
        public CatBaseSubscriptionEmailSentSuccessViewModel()
        {
            SuccessInfo = LanguageService["Message_cat_emailsentsuccess_info", "!Foi enviado um código de confirmação para o e-mail inserido.!", TextResource.MESSAGE];
        }

        public override string SuccessContinueButtonText { get { return LanguageService["Controls_cat_emailsentsuccess_continue_button_text", "!ok!", TextResource.CONTROLS].ToUpper(); } }

        protected abstract void GoToCatSubscriptionFromFullScreenProcessNextPage();
        
        public override void NavigateNext()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.EmailSentSuccess, InteractionType.Button, InteractionNames.OK);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.EmailSentSuccess, ScreenName.EmailCode);
            GoToCatSubscriptionFromFullScreenProcessNextPage();
        }

        /// <summary>
        /// Closing does not leave the flow: it reaches the same next page as the OK button.
        /// </summary>
        public override void Close()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.EmailSentSuccess, InteractionType.Button, InteractionNames.Close);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.EmailSentSuccess, ScreenName.EmailCode);
            GoToCatSubscriptionFromFullScreenProcessNextPage();
        }
    }
}
