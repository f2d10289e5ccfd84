/*
 * Lets the user move an existing goal to another category: NavigateNext records the choice through
 * the inherited SelectCategory, then sends UpdateGoal for the goal held in
 * EvreTor.Instance.GoalCache. Success clears the cached goals, goals vision and goal cache so
 * later screens must reload them. Both success and failure go back to the objectives list.
 */
using DorroVan;
using System;
using MelraTia.App;
using MelraTia.Core.Application.MyProject;
using meltania.Exceptions;
using meltania.Proxies.MyProject;
using AlriTo.Core.Data;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using MelraTia.Core.Language;

namespace MelraTia.Core.ViewModels.MyProject.MpCategory
{
    public class MpChangeCategoryViewModel : MpBaseCategoryViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpChangeCategoryNav;
        public override string SubtitleText => LanguageService["Message_Label_mp_create_title2", "!CATEGORIA DO OBJECTIVO!", TextResource.MESSAGE].ToUpper();
        public override string DescriptionText => LanguageService["Message_Label_mp_create_message3", "!Classifique o objectivo por categoria.!", TextResource.MESSAGE];

        /// <summary>
        /// async void, so the caller is not held while UpdateGoal runs, and the outcome arrives in
        /// the handlers below. The cache is read after SelectCategory, so the request carries the
        /// goal's CategoryId as it stands at that point.
        /// </summary>
        public override async void NavigateNext(int index)
        {
            SelectCategory(index);

            var goal = EvreTor.Instance.GoalCache.Goal;
            ServiceCalled = nameof(UpdateGoal);
            await CallWebService(async () =>
            {
                return await ServiceManager.Current.Invoke<UpdateGoal>(new UpdateGoalInputData
                {
                    Id = goal.Id,
                    CategoryId = goal.CategoryId,
                    Base64Photo = null,
                    GoalSettings = null,
                    Name = null
                });
            }, true, "");
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            // Only an UpdateGoal result resets the caches and leaves the screen; any other output
            // is ignored here.
            if (output is UpdateGoalOutputData)
            {
                InvalidateCategories();
                NavigationService.GoBack();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpChangeCategoryNav, AnalyticsEvents.MpObjectivesListNav);
            }
        }

        public void InvalidateCategories()
        {
            // GoalCache becomes null as well, so code that reads GoalCache.Goal fails until
            // something sets it again.
            EvreTor.Instance.MyProjectGoals = null;
            EvreTor.Instance.MyProjectGoalsVision = null;
            EvreTor.Instance.GoalCache = null;
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            // Timeouts go to HandleTimeoutException; other exceptions go to the base handler with
            // invalidateApplication set to false, whatever the caller passed.
            switch (ex)
            {
                case AlriToTimeOutException _:
                {
                    HandleTimeoutException();
                    break;
                }
                default:
                    base.CallWebServiceFailed(ex, false);
                    break;
            }
            NavigationService.GoBack();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpChangeCategoryNav, AnalyticsEvents.MpObjectivesListNav);
        }
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpchangecategory");
            base.ViewWillAppear();
        }
    }
}
