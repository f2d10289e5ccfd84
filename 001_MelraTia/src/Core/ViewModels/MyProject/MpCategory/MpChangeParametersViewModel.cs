/*
 * Drives editing of an existing goal's savings parameters. NavigateNext first builds an analytics
 * summary by comparing the cached goal settings with the values on screen. It then copies the new
 * values into the cache and sends an UpdateGoal request built from them. On success the goals list
 * and goal cache are dropped, the screen goes back and the change summary is logged. On failure
 * the error is handled by exception type, and the same invalidate-and-go-back follows.
 */
using System;
using System.Collections.Generic;
using meltania.Exceptions;
using meltania.Proxies.MyProject;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpCategory
{
    public class MpChangeParametersViewModel : MpBaseParametersViewModel
    {
        /// <summary>
        /// Concatenation of analytics event markers, one per detected change, or the text "Sem
        /// alteracoes" when nothing changed; it is sent with the operation event on success.
        /// </summary>
        private string _analyticsInfo;
        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpChangeParametersNav;

        public MpChangeParametersViewModel()
        {

        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString(nameof(MpChangeParametersViewModel).ToLower());
            base.ViewWillAppear();

        }

        /// <summary>
        /// The cache is edited before the call, so if the update fails the cached settings already
        /// hold the unsaved values; the failure path drops the goal cache before going back.
        /// </summary>
        public async override void NavigateNext()
        {
            var cacheGoalSettings = EvreTor.Instance.GoalCache.Goal.GoalSettings;

            // Must run before the assignments below: it compares the cached old settings with the
            // screen values, and once the cache is overwritten every comparison would find no
            // change.
            ConstructAnalyticsParemetersDict();

            // update goal cache
            cacheGoalSettings.IncrementAmount = IncrementAmount;
            cacheGoalSettings.IncrementDay = IncrementDay;
            cacheGoalSettings.TargetAmount = TargetAmount;
            cacheGoalSettings.TargetMonthSpan = (System.Int32)TargetMonthSpan;
            cacheGoalSettings.IncrementPeriod = IncrementPeriod;

            //call update goal service
            var goal = EvreTor.Instance.GoalCache.Goal;

            ServiceCalled = "UpdateGoal";
            // The request is built from goal.GoalSettings, the object just edited, so it carries
            // the new values. Category, photo and name are sent as null, and the period is sent as
            // its int value.
            await CallWebService(async () => await ServiceManager.Current.Invoke<UpdateGoal>(
                                      new Input.MyProject.UpdateGoalInputData
                                      {
                                          Id = goal.Id,
                                          CategoryId = null,
                                          Base64Photo = null,
                                          GoalSettings = new GoalSettingsUpdateDto { IncrementPeriod = (int)goal.GoalSettings.IncrementPeriod, IncrementAmount = goal.GoalSettings.IncrementAmount, TargetAmount = goal.GoalSettings.TargetAmount, TargetMonthSpan = goal.GoalSettings.TargetMonthSpan, IncrementDay = goal.GoalSettings.IncrementDay },
                                          Name = null
                                      }), true, "");
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            if (output is UpdateGoalOutputData)
            {
                InvalidateGoal();
                NavigationService.GoBack();
                // _analyticsInfo was filled by NavigateNext before the call, so the logged
                // description reflects the old-versus-new comparison.
                EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.MpChangeParameteres, new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(AnalyticsEvents.MpChangeParemetersParameters, _analyticsInfo) });
                EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpChangeParametersNav, Utils.AnalyticsEvents.MpObjectivesListNav);
            }
        }

		/// <summary>
		/// After this, EvreTor.Instance.GoalCache is null, so code on this path must not
		/// dereference it again.
		/// </summary>
		public void InvalidateGoal()
		{
            EvreTor.Instance.MyProjectGoals = null;
            EvreTor.Instance.GoalCache = null;
        }

		/// <summary>
		/// The caller's invalidateApplication flag is not passed on: non-timeout errors always
		/// reach the base handler with false, and timeouts go to HandleTimeoutException instead.
		/// </summary>
		public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
		{
            switch (ex)
            {
                case AlriToTimeOutException casex:
                    HandleTimeoutException();
                    break;
                default:
                    base.CallWebServiceFailed(ex, false);
                    break;
            }
            InvalidateGoal();
            NavigationService.GoBack();

        }

		/// <summary>
		/// Builds the analytics description of the goal parameters that were changed.
		/// </summary>

		private void ConstructAnalyticsParemetersDict()
        {
            GoalSettingsDto goalSettings = EvreTor.Instance.GoalCache.Goal.GoalSettings;

            // Example: an old span of 12 and a new span of 18 appends MpIncreaseDeadline, and with
            // no other changes that is the whole description.
            if (goalSettings.TargetMonthSpan != TargetMonthSpan)
            {
                if (goalSettings.TargetMonthSpan < TargetMonthSpan)
                    _analyticsInfo += AnalyticsEvents.MpIncreaseDeadline;
                else _analyticsInfo += AnalyticsEvents.MpDecreaseDeadline;
            }

            // A period change is reported only as activation or deactivation, with NONE meaning
            // deactivation; amount and day differences are then not reported.
            if (goalSettings.IncrementPeriod != IncrementPeriod)
            {
                if (IncrementPeriod == IncrementPeriodsEnum.NONE)
                    _analyticsInfo += AnalyticsEvents.MpDeactivateReinforcement;
                else _analyticsInfo += AnalyticsEvents.MpActivateReinforcement;
            }
            else
            {
                if (goalSettings.IncrementAmount.GetValueOrDefault() != IncrementAmount)
                {
                    // A null old increment amount is compared as its default value.
                    if (goalSettings.IncrementAmount.GetValueOrDefault() < IncrementAmount)
                        _analyticsInfo += AnalyticsEvents.MpIncreaseIncrement;
                    else _analyticsInfo += AnalyticsEvents.MpDecreaseIncrement;
                }

                // A day change is reported only when both the old and the new day are set, so
                // adding or removing a day is not reported.
                if (goalSettings.IncrementDay != IncrementDay && goalSettings.IncrementDay != null && IncrementDay != null)
                {
                    _analyticsInfo += AnalyticsEvents.MpChangeIncrementDay;
                }
            }

            if (goalSettings.TargetAmount != TargetAmount)
            {
                if (goalSettings.TargetAmount < TargetAmount)
                    _analyticsInfo += AnalyticsEvents.MpIncreaseAmount;
                else _analyticsInfo += AnalyticsEvents.MpDecreaseAmount;
            }

            // An empty result means none of the compared fields differed.
            if (string.IsNullOrWhiteSpace(_analyticsInfo))
                _analyticsInfo = "Sem alteracoes";
        }
    }
}
