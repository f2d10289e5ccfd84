using AlriTo.Core.Application;
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.App
{
	/// <summary>
	/// Challenge view model.
	/// </summary>
	public class ChallengeViewModel : FennoVikBaseViewModel
	{
		/// <summary>
		/// Gets the analytics name of the screen.
		/// </summary>
		/// <value>The name of the analytics screen.</value>
		public override string AnalyticsScreenName
		{
			get
			{
				return AnalyticsEvents.ChallengeNav;
			}
		}

		/// <summary>
		/// The challenge positions.
		/// </summary>
		private ChallengePositionsData _challengePositions;

		/// <summary>
		/// Gets or sets the challenge successful action.
		/// </summary>
		/// <value>The challenge successful action.</value>
		public ChallengeFinish ChallengeSuccessful { get; set; }

		/// <summary>
		/// Gets or sets the challenge completed with success action.
		/// </summary>
		/// <value>The challenge completed with success action.</value>
		public Action<OutputData> ChallengeCompletedWithSuccess { get; set; }

		/// <summary>
		/// Gets or sets the challenge completed with error navigation.
		/// </summary>
		/// <value>The challenge completed with error navigation.</value>
		public Action ChallengeCompletedWithErrorNavigation { get; set; }

		/// <summary>
		/// Gets or sets the back navigation action.
		/// </summary>
		/// <value>The back navigation action.</value>
		public Action BackNavigationAction { get; set; }

		/// <summary>
		/// Gets the authentication message.
		/// </summary>
		/// <value>The authentication message.</value>
		public VMUIComponentLabel AuthenticationMessage { get; }

		/// <summary>
		/// Gets or sets the position challenge1.
		/// </summary>
		/// <value>The position challenge1.</value>
		public string PositionChallenge1 { get; set; }

		/// <summary>
		/// Gets or sets the position challenge2.
		/// </summary>
		/// <value>The position challenge2.</value>
		public string PositionChallenge2 { get; set; }

		/// <summary>
		/// Gets or sets the position challenge3.
		/// </summary>
		/// <value>The position challenge3.</value>
		public string PositionChallenge3 { get; set; }

		/// <summary>
		/// Gets the challenge position text.
		/// </summary>
		/// <value>The challenge position.</value>
		public string ChallengePositionsData1 { get { return _challengePositions.Position1.ToString(); } }

		/// <summary>
		/// Gets the challenger position2.
		/// </summary>
		/// <value>The challenger position2.</value>
		public string ChallengePositionsData2 { get { return _challengePositions.Position2.ToString(); } }

		/// <summary>
		/// Gets the challenger position3.
		/// </summary>
		/// <value>The challenger position3.</value>
		public string ChallengePositionsData3 { get { return _challengePositions.Position3.ToString(); } }

		/// <summary>
		/// Gets or sets the info message.
		/// </summary>
		/// <value>The info message.</value>
		public string InfoMessage { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="T:MelraTia.App.ChallengeViewModel"/> has home button
		/// </summary>
		/// <value><c>true</c> if has home button; otherwise, <c>false</c>.</value>
		public bool HasHomeButton { get; set; }

		/// <summary>
		/// Gets or sets the challenge positions.
		/// </summary>
		/// <value>The challenge positions.</value>
		public ChallengePositionsData ChallengePositions
		{
			get { return _challengePositions; }
			set
			{
				// The setter must be given a non-null value; the getters of
				// ChallengePositionsData1..3 and the message below all dereference it.
				_challengePositions = value;
				var temp = LanguageService["Controls_Label_lblChallengeCaptionText_Colon",
										   String.Empty,
										   TextResource.CONTROLS];
				var temString = LanguageService["Message_password_positions",
												"!{0}, {1} e {2}!",
												TextResource.MESSAGE];
				// A translated pattern with fewer than three placeholders or a bad brace makes
				// String.Format throw; the fixed pattern below is then used so the message still
				// lists the three positions.
				try
				{
					// The label text is the caption followed by the formatted positions, for
					// example positions 2, 5 and 7 giving the caption plus "2, 5 e 7" with the
					// fixed pattern.
					temp += String.Format(
						temString,
						NumberLocalisationHelper.
													   ToLocalisationString(_challengePositions.Position1),
						NumberLocalisationHelper.
													   ToLocalisationString(_challengePositions.Position2),
						NumberLocalisationHelper.
													   ToLocalisationString(_challengePositions.Position3));
				}
				catch (Exception)
				{
					temp += String.Format(
						"{0}, {1} e {2}",
						NumberLocalisationHelper.
													   ToLocalisationString(_challengePositions.Position1),
						NumberLocalisationHelper.
													   ToLocalisationString(_challengePositions.Position2),
						NumberLocalisationHelper.
													   ToLocalisationString(_challengePositions.Position3));
				}
				// The message is rebuilt on every assignment, so setting new positions replaces
				// the previous text rather than appending to it.
				AuthenticationMessage.Text = temp;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:MelraTia.App.ChallengeViewModel"/> class.
		/// </summary>
		public ChallengeViewModel()
		{
			BackNavigationEnable = true;
			Title = LanguageService["Ecra_Message_Autenticacao",
									String.Empty,
									TextResource.ECRAS];
			AuthenticationMessage = new VMUIComponentLabel
			{
				Text = String.Empty
			};
			ServiceCalled = "Challenge";
		}

		/// <summary>
		/// Views the will appear.
		/// </summary>
		public override void ViewWillAppear()
		{
			EvreTor.Instance.LocationID = GetLocationIDString("challenge");
			base.ViewWillAppear();
		}

		/// <summary>
		/// Does the challenge.
		/// </summary>
		/// <returns>The challenge.</returns>
		public async Task DoChallenge()
		{
			// The whole call runs on a worker thread, so ShowProgress and HideProgress are reached
			// from that thread, not from the caller's.
			await Task.Run(async () =>
			{
				ShowProgress();
				// ChallengeSuccessful must be set before this runs; the three typed characters are
				// passed in the order of the requested positions.
				await CallWebService(
					async () => await ChallengeSuccessful(new ChallengeData
				{
					Value1 = PositionChallenge1,
					Value2 = PositionChallenge2,
					Value3 = PositionChallenge3
				}), false);
				// HideProgress follows the awaited call, so an exception escaping CallWebService
				// would leave the progress indicator showing.
				HideProgress();
			});
		}

		/// <summary>
		/// Calls the web service succeed.
		/// </summary>
		/// <param name="output">Output.</param>
		public override void CallWebServiceSucceed(OutputData output)
		{
			base.CallWebServiceSucceed(output);
			ChallengeCompletedWithSuccess?.Invoke(output);
		}

		/// <summary>
		/// Calls the web service failed.
		/// </summary>
		/// <param name="error">Error.</param>
		public override void CallWebServiceFailed(ErrorData error)
		{
			// A server-side error always returns to the previous screen after the alert, ignoring
			// ChallengeCompletedWithErrorNavigation.
			var messageAction = LanguageService["Controls_Label_btnNeutral",
												String.Empty,
												TextResource.CONTROLS];
			AlertsService.ShowAlert(
				String.Empty,
				error.ErrorMessage,
				messageAction,
				() => NavigationService.GoBack());
		}

		/// <summary>
		/// Calls the web service failed.
		/// </summary>
		/// <param name="ex">Ex.</param>
		/// <param name="invalidateApplication">If set to <c>true</c> invalidate application.</param>
		public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
		{
			var messageAction = LanguageService["Controls_Label_btnNeutral",
												String.Empty,
												TextResource.CONTROLS];
			// When a balance revoke is pending, the exception is turned into a non-error result
			// and reported as success; the flag is cleared first so it is consumed only once.
			if (AlriToApplication.Instance.HasBalanceToRevoke)
			{
				AlriToApplication.Instance.HasBalanceToRevoke = false;
				var returnObject = new OutputData { HasError = false, ErrorMessage = ex.Message };
				ChallengeCompletedWithSuccess?.Invoke(returnObject);
			}
			else
			{
				AlertsService.ShowAlert(
					String.Empty,
					ex.Message,
					messageAction,
					() =>
					{
						// Without a custom error handler the alert's button falls back to a plain
						// back navigation.
						if (ChallengeCompletedWithErrorNavigation == null)
						{
							NavigationService.GoBack();
						}
						else
						{

							ChallengeCompletedWithErrorNavigation();
						}
					});
			}
		}

		/// <summary>
		/// Determines whether this instance can navigate back out the specified popOne.
		/// </summary>
		/// <returns><c>true</c> if this instance can navigate back out the specified popOne; otherwise, <c>false</c>.</returns>
		/// <param name="popOne">If set to <c>true</c> pop one.</param>
		public override Boolean CanNavigateBack(out Boolean popOne)
		{
			// Back is always allowed and never pops a single page; the actual navigation is left
			// to BackNavigationAction.
			popOne = false;
			return true;
		}


		/// <summary>
		/// Navigates the back.
		/// </summary>
		public override void NavigateBack()
		{
			EvreTor.Instance.AnalyticsService.BackPressed(Title);
			// BackNavigationAction must be assigned before the user can go back; it is invoked
			// without a null check.
			BackNavigationAction();
		}
	}
}
