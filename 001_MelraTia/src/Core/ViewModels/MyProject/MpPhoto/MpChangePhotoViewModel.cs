/*
 * Photo screen for an existing goal. NavigateNext sends SelectedImage to the UpdateGoal service as
 * Base64 while a processing indicator is shown. On success, the FFImageLoading cache entry for the
 * goal id is replaced with the new bytes, the cached goals are dropped and the screen goes back.
 * On failure, the timeout or general error handler runs and the screen also goes back. Its texts
 * use the same resource keys as the set-photo screen.
 */
using System;
using System.Threading.Tasks;
using meltania.Exceptions;
using meltania.Proxies.MyProject;
using FFImageLoading;
using FFImageLoading.Cache;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpPhoto
{
    /// <summary>
    /// My Project View Model for change photo screen.
    /// </summary>
    public class MpChangePhotoViewModel : MpBasePhotoViewModel
    {
        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpChangePhotoNav;

        public override string SubtitleText => LanguageService["Message_Label_mp_create_title3", "!FOTOGRAFIA DO OBJECTIVO!", TextResource.MESSAGE].ToUpper();

        public override string DescriptionText => LanguageService["Message_Label_mp_create_message4", "!Pode adicionar aquela fotografia especial do seu objectivo. Parece um sonho? Transforme-o em realidade.!", TextResource.MESSAGE];

        public override string HintText => LanguageService["Message_Label_mp_create_message5", "!Clique para adicionar fotografia!", TextResource.MESSAGE];

        public override string ContinueButtonText => LanguageService["Controls_Buton_mp_continue", "!CONTINUAR!", TextResource.CONTROLS].ToUpper();

        public override string ChangePhotoText => LanguageService["Controls_Buton_mp_changephoto", "!Alterar fotografia!", TextResource.CONTROLS];
        
        public override string SkipButtonText => LanguageService["Controls_Buton_mp_notnow", "!AGORA NÃO!", TextResource.CONTROLS].ToUpper();


        public override void ViewWillAppear()
        {
            MelraTia.App.EvreTor.Instance.LocationID = GetLocationIDString("mpchangephoto");
            base.ViewWillAppear();
        }

        #region NavigateNext

        public override async void NavigateNext()
        {
            // The indicator is hidden only after the Task.Run work below has been awaited.
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            await Task.Run(async () =>
            {
                var goal = EvreTor.Instance.GoalCache.Goal;
                // SelectedImage must hold a photo at this point, because Convert.ToBase64String
                // throws ArgumentNullException on null.
                string b64Photo = Convert.ToBase64String(SelectedImage);

                ServiceCalled = "UpdateGoal";
                // Only Id and Base64Photo are filled in. Category, settings and name are sent as
                // null.
                await CallWebService(async () => await ServiceManager.Current.Invoke<Services.MyProject.UpdateGoal>(new UpdateGoalInputData { Id = goal.Id, CategoryId = null, Base64Photo = b64Photo, GoalSettings = null, Name = null}), false, "");
            });

            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        public override async void CallWebServiceSucceed(OutputData output)
        {
            if (output is UpdateGoalOutputData)
            {
                // The goal is read before InvalidateGoal below nulls GoalCache, so its id is still
                // available.
                var goal = EvreTor.Instance.GoalCache.Goal;
                // Every cached copy for the goal id, in all cache types, is removed first, so the
                // entry queued next is not deleted by this invalidation.
                await ImageService.Instance.InvalidateCacheEntryAsync(goal.Id, FFImageLoading.Cache.CacheType.All, false);
                // Queues the new bytes under the goal id for PhotoCacheDuration. That key is where
                // the base ViewDidLoad looks for a saved goal's photo.
                await ImageService.Instance.Config.DiskCache.AddToSavingQueueIfNotExistsAsync(goal.Id, SelectedImage, App.EvreTor.Instance.PhotoCacheDuration, null);

                SelectedImage = null;
                // Dropping the goals list and the cached goal means the previous screen does not
                // keep the pre-update goal in the cache.
                InvalidateGoal();
                NavigationService.GoBack();
                App.EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpChangePhotoNav, Utils.AnalyticsEvents.MpObjectivesListNav);
            }
        }

        public void InvalidateGoal()
        {
            MelraTia.App.EvreTor.Instance.MyProjectGoals = null;
            MelraTia.App.EvreTor.Instance.GoalCache = null;
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            // A timeout goes to HandleTimeoutException. Any other error goes to the base handler
            // with invalidateApplication forced to false, whatever the caller passed.
            switch (ex)
            {
                case AlriToTimeOutException timeout:
                    HandleTimeoutException();
                    break;

                default:
                    base.CallWebServiceFailed(ex, false);
                    break;
            }

            // Both failure paths discard the picked image and leave the screen.
            SelectedImage = null;
            NavigationService.GoBack();
        }

        #endregion NavigateNext
    }
}
