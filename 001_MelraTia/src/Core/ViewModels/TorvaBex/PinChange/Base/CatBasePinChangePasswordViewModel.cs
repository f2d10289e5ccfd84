/*
 * Ends the PIN change by answering a challenge, using data the confirm-PIN step left in
 * TeenHelper. The constructor reads the challenge positions and sets up the challenge handlers. A
 * successful challenge resends the stored UpdateSubscriptionPin request together with the
 * challenge data. Success leads to GoToCAtPinChanged and failure leads to
 * GoToCAtPinChangePasswordError, both overridden by each flow. The object must be created only
 * after the confirm step has stored the positions and the request.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.UIComponents;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.Base
{
    public abstract class CatBasePinChangePasswordViewModel : MelraTia.App.CatChallengeViewModel
    {
        protected abstract void GoToCAtPinChanged();
        public string CodeContinueButtonText 
        {
            get => LanguageService["Controls_cat_password_confirm_button_text", "!confirmar!", TextResource.CONTROLS].ToUpper();
        }

        public CatBasePinChangePasswordViewModel()
        {
            // Read once at construction, so positions stored after this object exists are not
            // seen.
            ChallengePositions = MelraTia.Core.Utils.TeenHelper.ChallengePositions;
            ChallengeSuccessful = new ChallengeFinish(CatChallengeSuccessful);
            ChallengeCompletedWithSuccess = new Action<OutputData>(CatChallengeCompletedWithSuccess);
            ChallengeCompletedWithErrorNavigation = new Action(GoToCAtPinChangePasswordError);
        }
        private void CatChallengeCompletedWithSuccess(OutputData obj) => GoToCAtPinChanged();

        private async Task<OutputData> CatChallengeSuccessful(ChallengeData challengeData)
        {
            // This resends the same request object the confirm step sent first, with the same
            // encoded PIN, now paired with challengeData.
            return await App.ServiceManager.Current.Invoke<UpdateSubscriptionPin>(MelraTia.Core.Utils.TeenHelper.ChallengeRequest, challengeData);
        }
    }
}
