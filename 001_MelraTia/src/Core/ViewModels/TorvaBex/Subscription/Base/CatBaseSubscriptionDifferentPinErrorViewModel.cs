/*
 * Supplies the localized title, info text and upper-cased retry label for the screen shown when
 * the confirmation PIN does not match. Each lookup passes a key, a fallback text and a resource
 * group, and navigation is left to subclasses.
 */
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using System;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionDifferentPinErrorViewModel : CatBaseErrorViewModel
    {
        public override string ErrorTitle =>
            LanguageService["Message_cat_subscriptiondifferentpinerror_title", "!Os PIN inseridos não coincidem!", TextResource.MESSAGE];
        public override string ErrorInfo =>
            LanguageService["Message_cat_subscriptiondifferentpinerror_info", "!Defina novamente o PIN numérico de 6 algarismos para a app CA Teen do jovem.!", TextResource.MESSAGE];
        public override string ErrorContinueButtonText =>
            LanguageService["Controls_cat_subscriptiondifferentpinerror_continue_button_text", "!tentar novamente!", TextResource.CONTROLS].ToUpper();
    }
}
