/*
 * Renames an existing goal. NavigateNext stores the typed name through SetName, then sends
 * UpdateGoal with the cached goal's id and name. On success, the cached goals and the selected
 * goal are dropped and the screen goes back.
 */
using System;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using meltania.Exceptions;
using meltania.Proxies.MyProject;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpName
{
    public class MpChangeNameViewModel: MpBaseNameViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpChangeNameNav;

        public override string DescriptionText => LanguageService["Message_Label_mp_create_message1", "!Viagem de sonho? Equipamento tecnológico? Carro novo? Dê um nome ao seu objectivo.!", Language.TextResource.MESSAGE];

        public override string PlaceholderText => LanguageService["Message_Label_mp_create_message2", "!Qual o nome do objectivo?!", Language.TextResource.MESSAGE];

        public override string ButtonText => LanguageService["Controls_Buton_mp_continue", "!CONTINUAR!", Language.TextResource.CONTROLS].ToUpper();

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // The title is set after base.ViewDidLoad, so it overrides any title the base may set
            // there.
            Title = LanguageService["Message_Label_mp_create_title1", "!NOME DO NOVO OBJECTIVO!", Language.TextResource.MESSAGE].ToUpper();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpchangename");

            base.ViewWillAppear();
        }

        /// <summary>
        /// SetName runs first because the request reads Name from GoalCache.Goal. Only Id and Name
        /// are filled, and the category, photo and settings fields are sent as null.
        /// </summary>
        public override async void NavigateNext(string objectiveName)
        {
            SetName(objectiveName);

            // GoalCache and its Goal must already be set when this screen is used; neither is
            // checked for null here.
            var goal = EvreTor.Instance.GoalCache.Goal;

            ServiceCalled = "UpdateGoal";
            await CallWebService(async () => await ServiceManager.Current.Invoke<UpdateGoal>(new UpdateGoalInputData
            {
                Id = goal.Id,
                CategoryId = null,
                Base64Photo = null,
                GoalSettings = null,
                Name = goal.Name
            }));
        }

        /// <summary>
        /// Other reply types are ignored, and the base handler is not called for any reply.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            if (output is UpdateGoalOutputData)
            {
                InvalidateGoal();
                NavigationService.GoBack();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpChangeNameNav, AnalyticsEvents.MpObjectivesListNav);
            }
        }

        public void InvalidateGoal()
        {
            // Both cached values become null, so the next code that reads MyProjectGoals or
            // GoalCache finds nothing cached.
            EvreTor.Instance.MyProjectGoals = null;
            EvreTor.Instance.GoalCache = null;
        }

        /// <summary>
        /// Timeouts get their own handling; other errors go to the base without invalidating the
        /// application. Either way the goal cache, which already holds the unsaved name, is dropped
        /// and the screen goes back.
        /// </summary>
        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            switch (ex)
            {
                case AlriToTimeOutException _:
                    HandleTimeoutException();
                    break;
                default:
                    base.CallWebServiceFailed(ex, false);
                    break;
            }
            InvalidateGoal();
            NavigationService.GoBack();
        }
    }
}
