/*
 * Provides the onboarding texts shown before a subscription starts and leaves starting the process
 * to subclasses through GoToSubscriptionProcess. Back navigation logs the tap and the move to the
 * teens list before the base back navigation runs.
 */
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Utils;
using MelraTia.App;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionOnboardingViewModel : CatBaseViewModel
    {
        public string OnboardingFuncionalityResume { get { return LanguageService["Message_cat_onboarding_funcionality_resume", "!A adesão à app CA Teen permitirá o jovem o acesso ao saldo do cartão GR8, pedir dinheiro e carregar o telemóvel.!", TextResource.MESSAGE]; } }
        
        public string OnboardingFuncionalityAdvice { get { return LanguageService["Message_cat_onboarding_funcionality_advice", "!É aconselhável estar ao pé do jovem durante o processo de Adesão, de forma a agilizá-lo.!", TextResource.MESSAGE]; } }
        
        public string OnboardingLetsStartButtonText { get { return LanguageService["Controls_cat_onboarding_lets_start_button_text", "!vamos começar!", TextResource.CONTROLS].ToUpper(); } }

        public abstract void GoToSubscriptionProcess();

        /// <summary>
        /// Both analytics events are recorded before base.NavigateBack runs.
        /// </summary>
        public override void NavigateBack()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.Onboarding, InteractionType.Button, InteractionNames.Back);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.Onboarding, ScreenName.TeensList);
            base.NavigateBack();
        }
    }
}
