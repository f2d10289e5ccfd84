/*
 * Shows the user's savings goals with their total accumulated balance, and routes to the screens
 * that open, create or edit a goal. Setup fills Goals and the balance from the goals cached on
 * EvreTor.Instance, and calls a web service for goals or for the goals vision only when that cache
 * is empty; CallWebServiceSucceed writes fetched results back into those caches. _loadDataTask
 * keeps the latest Setup run, so appearing again does not overlap it and opening a goal can wait
 * for it. Goal photos come from the FFImageLoading disk cache or, failing that, from a thumbnail
 * service call serialized by _getPhotosLock, whose decoded bytes are then queued into that cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using meltania.Proxies.MyProject;
using MelraTia.App;
using MelraTia.Core.Application.MyProject;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using FFImageLoading;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject
{
    public class MpObjectivesViewModel : MyProjectBaseViewModel
    {
        /// <summary>
        /// Lets only one thumbnail service call run at a time; GetGoalPhotoAsync holds it just
        /// around the Invoke call, not while decoding or caching the result.
        /// </summary>
        private readonly SemaphoreSlim _getPhotosLock = new SemaphoreSlim(1);
        /// <summary>
        /// Passed as the cache duration for every decoded photo that GetGoalPhotoAsync queues into
        /// the disk cache.
        /// </summary>
        private readonly TimeSpan _photoCacheDuration = TimeSpan.FromHours(4);

        /// <summary>
        /// Most recent Setup run, null until ViewDidLoad. ViewWillAppear replaces it only after it
        /// completes, and GoToObjectiveDetailed awaits it before navigating.
        /// </summary>
        private Task _loadDataTask;

        public override string AnalyticsScreenName { get => AnalyticsEvents.MpObjectivesNav; }

        public List<GoalDto> Goals { get; set; }

        public decimal AccumulatedSavingsAmount { get; set; }

        public string AccumulatedSavingsAmountString { get => VMFormatter.ToAmountFormat(AccumulatedSavingsAmount); }

        public string CreateObjectiveText { get => LanguageService["Controls_Buton_mp_newgoal", "!CRIAR NOVO OBJECTIVO!", TextResource.CONTROLS]; }
        public string AccumulatedSavingsText { get => LanguageService["Message_Label_mp_goals_accumulated", "!Poupança acumulada!", TextResource.MESSAGE].ToUpper(); }
        public string HorizontalChartText { get => LanguageService["Message_Label_mp_general_of", "!de!", TextResource.MESSAGE]; }
        public string MonthsText { get => LanguageService["Message_Label_mp_general_months", "!MESES!", TextResource.MESSAGE]; }
        public string AmountMonth { get => LanguageService["Message_Label_mp_general_emonth", "!€/Mês!", TextResource.MESSAGE]; }
        public string ChangeNameText { get => LanguageService["Controls_Buton_mp_changename", "!Alterar nome!", TextResource.CONTROLS]; }
        public string ChangeCategoryText { get => LanguageService["Controls_Buton_mp_changecategory", "!Alterar Categoria!", TextResource.CONTROLS]; }
        public string ChangePhotoText { get => LanguageService["Controls_Buton_mp_changephoto", "!Alterar foto!", TextResource.CONTROLS]; }
        public string EmptyMonthlyDeliveries { get => LanguageService["Message_Label_mp_goals_category_message6", "!Sem entregas mensais!", TextResource.MESSAGE]; }
        /// <summary>
        /// Goal count plus a trailing space, paired with NumbersText2: with 3 goals and a MaxGoals
        /// of 5 the two read "3 / 5" followed by the localized word. Shows "0 " while Goals is
        /// null.
        /// </summary>
        public string NumbersText1 { get => $"{Goals?.Count ?? 0} "; }
        public string NumbersText2 { get => $"/ {EvreTor.Instance.MaxGoals} {LanguageService["Message_Label_mp_max_goals3", "!objectivos!", TextResource.MESSAGE]}"; }
        public string WarningText1 { get => LanguageService["Message_Label_mp_max_goals1", "!Atingiu o máximo de objectivos permitido.!", TextResource.MESSAGE]; }
        public string WarningText2 { get => LanguageService["Message_Label_mp_max_goals2", "!Para criar um novo objectivo, liquide e elimine um dos existentes.!", TextResource.MESSAGE]; }

        public MpObjectivesViewModel()
        {
            Title = LanguageService["Message_Label_mp_goals_title", "!Os seus objectivos!", TextResource.MESSAGE];
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // ViewDidLoad is synchronous, so loading starts without an await and the task is kept
            // for later callers to wait on.
            _loadDataTask = Setup();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpobjectives");
            base.ViewWillAppear();

            // Runs Setup again on each appearance unless a run is still in progress, such as the
            // one started in ViewDidLoad. When both caches are already filled, Setup reaches no
            // await and finishes at once, so this rerun only re-reads the caches.
            if (_loadDataTask == null || _loadDataTask.IsCompleted)
            {
                _loadDataTask = Setup();
            }
        }

        private async Task Setup()
        {
            // Hidden at the end of Setup, after both optional fetches.
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            // Cached goals take priority. The pattern matches any non-null list, so an empty
            // cached list is used as it is and no request is sent.
            if (EvreTor.Instance.MyProjectGoals?.Goals is List<GoalDto> goals)
            {
                Goals = goals;

                // Without a TotalBalance the previous AccumulatedSavingsAmount stays, which is 0
                // on a new instance.
                if (EvreTor.Instance.MyProjectGoals.TotalBalance.HasValue)
                {
                    AccumulatedSavingsAmount = EvreTor.Instance.MyProjectGoals.TotalBalance.Value;
                }
            }
            else
            {
                // ServiceCalled is set to the request name before each CallWebService call. The
                // GetGoalsOutputData branch of CallWebServiceSucceed is what stores goals coming
                // from this request.
                ServiceCalled = "GetGoals";

                await CallWebService(async () =>
                {
                    return await ServiceManager.Current.Invoke<Services.MyProject.GetGoals>(new GetGoalsInputData());
                });
            }

            // Fetched only while the shared vision value is null. This class stores that value in
            // CallWebServiceSucceed but does not read it anywhere else.
            if (EvreTor.Instance.MyProjectGoalsVision == null)
            {
                ServiceCalled = "GetGoalsVision";

                await CallWebService(async () =>
                {
                    return await ServiceManager.Current.Invoke<Services.MyProject.GetGoalsVision>(new GetGoalsVisionInputData());
                });
            }

            // Raised once, after both steps, so bound texts derived from Goals, such as
            // NumbersText1, refresh together.
            RaiseAllPropertiesChanged();
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        public Task<Stream> GetGoalPhotoStreamAsync(string goalId, CancellationToken token)
        {
            // Runs on the thread pool under the caller's token. It checks the disk cache by goalId
            // first and falls back to the service.
            return Task.Run(async () =>
            {
                var diskStream = await FFImageLoading.ImageService.Instance.Config.DiskCache.TryGetStreamAsync(goalId).ConfigureAwait(false);

                if (diskStream != null)
                {
                    return diskStream;
                }
                else
                {
                    var imgBytes = await GetGoalPhotoAsync(goalId, token).ConfigureAwait(false);

                    // A missing photo or an empty byte array gives null rather than an empty
                    // stream.
                    return imgBytes != null && imgBytes.Length > 0 ? new MemoryStream(imgBytes) : null;
                }
            }, token);
        }

        public async Task<byte[]> GetGoalPhotoAsync(string goalId, CancellationToken token)
        {
            OutputData output = null;
            // Records whether WaitAsync actually took the semaphore. If the token cancels during
            // the wait, the exception is caught below and nothing is released, so the count stays
            // at one.
            bool lockTaken = false;

            try
            {
                await _getPhotosLock.WaitAsync(token);
                lockTaken = true;

                output = await ServiceManager.Current.Invoke<Services.MyProject.GetGoalPhotoThumbnail>(new GetGoalPhotoThumbnailInputData() { GoalId = goalId, ThumbnailSize = PhotoThumbnailSize.Large }).ConfigureAwait(false);

                if (output == null)
                {
                    return null;
                }
            }
            catch (Exception)
            {
                // Any failure, including cancellation, is reported as no photo (null) instead of
                // being thrown.
                return null;
            }
            finally
            {
                if (lockTaken)
                {
                    _getPhotosLock.Release();
                }
            }

            // Any other output type also gives null. The Base64 GoalPhoto is decoded and queued
            // into the disk cache only when that key is absent, so GetGoalPhotoStreamAsync finds
            // it there on a later call.
            if (output is GetGoalPhotoThumbnailOutputData outputData)
            {
                var imgBytes = Convert.FromBase64String(outputData.GoalPhoto);

                await FFImageLoading.ImageService.Instance.Config.DiskCache.AddToSavingQueueIfNotExistsAsync(goalId, imgBytes, _photoCacheDuration).ConfigureAwait(false);

                return imgBytes;
            }

            return null;
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case GetGoalsOutputData result:

                    // Stored on EvreTor.Instance, so later Setup runs, on this instance or a new
                    // one, take the cached branch and do not call GetGoals again.
                    EvreTor.Instance.MyProjectGoals = result;
                    Goals = result.Goals;

                    // A missing list is replaced on the cached result with an empty one, so
                    // Setup's List<GoalDto> pattern matches it later and does not trigger another
                    // fetch.
                    if (result?.Goals == null)
                    {
                        result.Goals = new List<GoalDto>();
                    }

                    if (result.TotalBalance.HasValue)
                    {
                        AccumulatedSavingsAmount = result.TotalBalance.Value;
                    }

                    break;

                case GetGoalsVisionOutputData result:

                    EvreTor.Instance.MyProjectGoalsVision = result;

                    break;
            }
        }

        public void GoToIntegratedPosition()
        {
            NavigationService.GoToMpIntegratedPosition();
        }

        /// <summary>
        /// Declared async void so the view can call it directly. When a Setup run exists, it is
        /// awaited under the processing indicator, so navigation happens only after loading has
        /// finished.
        /// </summary>
        public async void GoToObjectiveDetailed(GoalDto goalDto)
        {
            if (_loadDataTask != null)
            {
                EvreTor.Instance.AlertsService.ShowServiceProcessing("");
                await _loadDataTask;
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }

            // A new GoalCache holding only this goal replaces any previous cache, and the goal's
            // Id becomes CurrentGoalId.
            EvreTor.Instance.GoalCache = new GoalCache() { Goal = goalDto };
            EvreTor.Instance.CurrentGoalId = goalDto.Id;
            NavigationService.GoToMpObjectiveDetailed();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpObjectivesNav, AnalyticsEvents.MpObjectiveDetailedNav);
        }

        public void GoToCreateNewObjective()
        {
            // A new, empty GoalCache, so the naming step starts with no goal data.
            EvreTor.Instance.GoalCache = new GoalCache();
            NavigationService.GoToMpSetName();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpObjectivesNav, AnalyticsEvents.MpSetNameNav);
        }

        public void GoToChangeName(int index)
        {
            // Writes into the existing GoalCache rather than creating one, so GoalCache must
            // already be set, for example by GoToObjectiveDetailed or GoToCreateNewObjective.
            SetCurrentGoal(index);

            NavigationService.GoToChangeName();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpObjectivesNav, AnalyticsEvents.MpChangeNameNav);
        }

        public void GoToChangeCategory(int index)
        {
            SetCurrentGoal(index);

            NavigationService.GoToChangeCategory();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpObjectivesNav, AnalyticsEvents.MpChangeCategoryNav);
        }

        public void GoToChangePhoto(int index)
        {
            SetCurrentGoal(index);

            NavigationService.GoToChangePhoto();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpObjectivesNav, AnalyticsEvents.MpChangePhotoNav);
        }

        private void SetCurrentGoal(int index)
        {
            GoalDto goal = null;

            // An index outside Goals clears the cached goal: with 2 goals, index 2 or -1 sets Goal
            // to null. Goals itself must not be null here.
            if (index >= 0 && index < Goals.Count)
            {
                goal = Goals[index];
            }

            EvreTor.Instance.GoalCache.Goal = goal;
        }
    }
}
