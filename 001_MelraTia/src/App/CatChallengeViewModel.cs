/*
 * Drives a screen where the user types three requested password positions and submits them through
 * a callback set by the host. Setting ChallengePositions stores the requested positions and
 * rebuilds AuthenticationMessage from localised caption and template text. DoChallenge shows
 * progress and passes PositionChallenge1 to 3 to ChallengeSuccessful inside CallWebService. The
 * overrides then send success output to ChallengeCompletedWithSuccess, and they route failures by
 * exception type to session, invalidation, timeout or password-error handling. Subclasses supply
 * the password-error navigation through GoToCAtPinChangePasswordError.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Services;
using DorroVan;
using MelraTia.Core.Language;
using AlriTo.Core.Data;
using MelraTia.Core.Utils;
using meltania.Proxies;
using MelraTia.Core.ViewModels.Base;
using AlriTo.Core.Exceptions;
using meltania.Exceptions;
using Microsoft.AppCenter.Crashes;

namespace MelraTia.App
{
    public abstract class CatChallengeViewModel : CatBaseViewModel
    {
        /// <summary>
        /// Backing store for ChallengePositions. The three ChallengePositionsData getters read it
        /// directly, so they reflect whatever value was last assigned.
        /// </summary>
        ChallengePositionsData _challengePositions;

        public override string AnalyticsScreenName => AnalyticsEvents.ChallengeNav;
        /// <summary>
        /// Must be assigned before DoChallenge runs. It receives the three entered values, and
        /// CallWebService works with its awaited result.
        /// </summary>
        public ChallengeFinish ChallengeSuccessful { get; set; }
        /// <summary>
        /// Called from CallWebServiceSucceed with the service output. A null value just skips the
        /// notification.
        /// </summary>
        public Action<OutputData> ChallengeCompletedWithSuccess { get; set; }
        public Action ChallengeCompletedWithErrorNavigation { get; set; }
        public VMUIComponentLabel AuthenticationMessage { get; }

        /// <summary>
        /// Raw user entries, sent unchanged as Value1 to Value3 of the ChallengeData.
        /// </summary>
        public string PositionChallenge1 { get; set; }
        public string PositionChallenge2 { get; set; }
        public string PositionChallenge3 { get; set; }

		public string ChallengePositionsData1 { get => _challengePositions.Position1.ToString(); }
		public string ChallengePositionsData2 { get => _challengePositions.Position2.ToString(); }
		public string ChallengePositionsData3 { get => _challengePositions.Position3.ToString(); }

        public ChallengePositionsData ChallengePositions
        {
            get => _challengePositions;
            set
            {
                _challengePositions = value;

				// The caption comes first and the formatted positions are appended to it, so the
				// label reads as the caption followed by the positions.
				string messageAuth = LanguageService["Controls_Label_lblChallengeCaptionText_Colon", string.Empty, TextResource.CONTROLS];

				string message = LanguageService["Message_password_positions", "!{0}, {1} e {2}!", TextResource.MESSAGE];

                // If the localised template throws inside string.Format, for example because its
                // placeholders are malformed, the fixed "{0}, {1} e {2}" pattern is used instead,
                // so a bad translation still gives a usable label. For positions 2, 5 and 7, the
                // three localised numbers are appended in that order, joined by ", " and " e ".
                try
                {
                    messageAuth += string.Format(message,
                                                 NumberLocalisationHelper.ToLocalisationString(_challengePositions.Position1),
                                                 NumberLocalisationHelper.ToLocalisationString(_challengePositions.Position2),
                                                 NumberLocalisationHelper.ToLocalisationString(_challengePositions.Position3));
                }
                catch (Exception)
                {
                    messageAuth += string.Format("{0}, {1} e {2}",
							NumberLocalisationHelper.ToLocalisationString(_challengePositions.Position1),
							NumberLocalisationHelper.ToLocalisationString(_challengePositions.Position2),
							NumberLocalisationHelper.ToLocalisationString(_challengePositions.Position3));

                }

				AuthenticationMessage.Text = messageAuth;
            }
        }

        public CatChallengeViewModel()
        {
			BackNavigationEnable = true;

            Title = LanguageService["Ecra_Message_Autenticacao", string.Empty, TextResource.ECRAS];
            AuthenticationMessage = new VMUIComponentLabel() { Text = string.Empty };
            ServiceCalled = "Challenge";
        }

		public override void ViewWillAppear()
		{
			// The location ID is set before the base call, so it is already in place while
			// base.ViewWillAppear runs.
			EvreTor.Instance.LocationID = GetLocationIDString("challenge");
			base.ViewWillAppear();
		}

        protected abstract void GoToCAtPinChangePasswordError();

        public async Task DoChallenge()
        {
            // The whole sequence runs on a thread-pool task, and HideProgress is reached only
            // after the awaited CallWebService has completed.
            await Task.Run(async () =>
            {
                ShowProgress("");

                await CallWebService(async () =>
                {
                    return await ChallengeSuccessful(new ChallengeData
                    {
                        Value1 = PositionChallenge1,
                        Value2 = PositionChallenge2,
                        Value3 = PositionChallenge3
                    });
                }, false);

                HideProgress();
            });
        }

        #region Helper methods

        /// <summary>
        /// Base handling runs first, and then the success callback receives the same output.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            ChallengeCompletedWithSuccess?.Invoke(output);
        }

        /// <summary>
        /// Errors reported by the service skip base handling. They log the password-error screen
        /// and error event, then hand navigation to the subclass.
        /// </summary>
        public override void CallWebServiceFailed(ErrorData error)
        {
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPassword, ScreenName.SmPasswordError);
            EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.SmPassword, ErrorTypes.ServiceFail, ServiceNames.PinChangePassword, ErrorDescription.InvalidPassword);

            GoToCAtPinChangePasswordError();
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            // Every exception path first logs a failed-call event tagged with ServiceCalled and
            // the screen name.
            EvreTor.Instance.AnalyticsService.ServiceCalledFailed($"{ServiceCalled} on {AnalyticsScreenName}", AnalyticsScreenName);

            switch (ex)
            {
                case ServiceException serviceException:
                    switch (serviceException.Code)
                    {
                        // Session expiry returns early, and so does invalidation when it is
                        // allowed. Neither reaches the HideProgress and HandleServiceException
                        // calls at the end.
                        case "SESSION_EXPIRED":
                            HandleSessionExpiredException(serviceException);
                            return;

                        // When invalidateApplication is false, the break leaves the inner switch,
                        // and the code falls through to the password-error path below.
                        case "INVALIDATE_APPLICATON":
                            if (invalidateApplication)
							{
                            	HandleInvalidateApplication(serviceException);
                            	return;
							}
                            break;
                    }

                    // Any other ServiceException code, and a suppressed invalidation, logs the
                    // error and navigates to the subclass error screen. It then returns without
                    // calling HideProgress.
                    EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPassword, ScreenName.SmPasswordError);
                    EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.SmPassword, ErrorTypes.ServiceFail, ServiceNames.PinChangePassword, ErrorDescription.InvalidPassword);

                    GoToCAtPinChangePasswordError();
                    return;

                // The InnerException is handled recursively with the same flag. Afterwards
                // progress is hidden and the aggregate itself goes to HandleServiceException. An
                // aggregate with no InnerException skips the recursion.
                case AggregateException aggregateEx:
                    Exception innerEx = ex.InnerException;
                    if (innerEx != null)
                    {
                        CallWebServiceFailed(innerEx, invalidateApplication);
                    }
                    HideProgress();
                    HandleServiceException(ex);
                    return;

                case AlriToTimeOutException timeoutEx:
                    HandleTimeoutException();
                    return;

                // Unrecognised exceptions take the password-error path. Unlike the
                // ServiceException case, they then break out, so the progress is hidden and
                // HandleServiceException also runs.
                default:
                    EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPassword, ScreenName.SmPasswordError);
                    EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.SmPassword, ErrorTypes.ServiceFail, ServiceNames.PinChangePassword, ErrorDescription.InvalidPassword);

                    GoToCAtPinChangePasswordError();
                    break;
            }

            HideProgress();
            HandleServiceException(ex);
        }

        #endregion

        /// <summary>
        /// Back navigation is always allowed, and popOne is always false.
        /// </summary>
        public override bool CanNavigateBack(out bool popOne)
        {
			popOne = false;
            return true;
        }
    }
}
