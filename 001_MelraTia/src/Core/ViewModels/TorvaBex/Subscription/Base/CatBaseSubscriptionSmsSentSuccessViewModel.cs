/*
 * Success screen confirming that the SMS code was sent. Its info text is built once in the
 * constructor from a translated sentence, a space, the masked cached mobile number and a final
 * period.
 */
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionSmsSentSuccessViewModel : CatBaseSuccessViewModel
    {
        public override string SuccessTitle => LanguageService[
            "Message_cat_subscriptionsmssentsuccess_title",
            "!SMS Enviada!",
            TextResource.MESSAGE];

        public override string SuccessContinueButtonText => LanguageService[
            "Controls_cat_subscriptionsmssentsuccess_continue_button_text",
            "!ok!",
            TextResource.CONTROLS].ToUpper();

        public CatBaseSubscriptionSmsSentSuccessViewModel()
        {
            // Masked from the same CatCache value the SMS code screen uses, so both screens show
            // the same masked number.
            string phoneNumber = TeenHelper.MaskPhoneNumber(EvreTor.Instance.CatCache.MobilePhoneNumber);

            SuccessInfo = LanguageService[
                "Message_cat_subscriptionsmssentsuccess_info",
                "!Foi enviado um código de confirmação para o telemóvel!",
                TextResource.MESSAGE] + " " + phoneNumber + ".";
        }
    }
}
