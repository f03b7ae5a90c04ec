/*
 * Coordinates a local program and activity store with a remote platform API, choosing between them
 * by sign-in state and network availability. Program writes first sync or upload to the server and
 * then save locally. Each write then refreshes the shared ProgramItems collection if one has been
 * assigned. Four static semaphores order these writes across every DataService instance. The home
 * feed is read from the local store, and any empty or stale section is fetched from the API in
 * parallel before the store is read again. Paged API calls pass through HandelResponse, so callers
 * get a PageableResponse even when a request fails.
 */
using CommunityToolkit.Common;
using CommunityToolkit.Common.Collections;
using CommunityToolkit.WinUI;
using CommunityToolkit.WinUI.Connectivity;
using LorveRix;
using LorveRix.EduAnalytics;
using LorveRix.Helpers;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Repository;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LorveRix.Extensions;

namespace SyriDex.Services
{
    public class DataService : IDataService
    {
        #region Members

        /// <summary>
        /// Shared incremental loader for program lists, assigned from outside; every method here
        /// checks it for null before calling RefreshAsync, so an unassigned loader only skips the
        /// refresh.
        /// </summary>
        public IncrementalLoadingCollection<IIncrementalSource<IContentItem>, IContentItem> ProgramItems
        {
            get => _programItems;
            set => _programItems = value;
        }
        #endregion

        #region Members
        /// <summary>
        /// The semaphores are static with a count of one, so each one admits a single caller across
        /// all DataService instances; sync, delete and update each use their own semaphore and so
        /// do not exclude one another.
        /// </summary>
        private static SemaphoreSlim syncSemaphoreSlim = new SemaphoreSlim(1, 1);
        private static SemaphoreSlim deleteSemaphoreSlim = new SemaphoreSlim(1, 1);
        private static SemaphoreSlim updateSemaphoreSlim = new SemaphoreSlim(1, 1);
        private static SemaphoreSlim updateProgramSemaphoreSlim = new SemaphoreSlim(1, 1);
        private IncrementalLoadingCollection<IIncrementalSource<IContentItem>, IContentItem> _programItems;
        #endregion


        #region Programs
        /// <summary>
        /// Sync program local changes to server and then update local
        /// </summary>
        /// <param name="updateProgramItems">True if we want to refresh the db programs incremental loader, We don't want to do it when it's in process of loading already</param>
        /// <returns></returns>
        public async Task<bool> SyncProgramChangesAsync(bool updateProgramItems)
        {
            // Stays false when the user is signed out or offline, in which case the semaphore is
            // never entered.
            var success = false;
            if (AccountManager.Instance.IsAuthenticated && NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            {
                await syncSemaphoreSlim.WaitAsync();
                try
                {
                    // Pushes local program changes to the server first; only a successful push
                    // leads to the cleanup and refresh below.
                    success = await SytavanEduRepository.Instance.Programs.SyncProgramChangesAsync();

                    // The refresh path runs only when the caller asked for it, a loader exists and
                    // the push succeeded.
                    if (updateProgramItems && ProgramItems is not null && success)
                    {
                        if (success)
                        {
                            // The MyPrograms cleanup result replaces success, so a failed cleanup
                            // makes the method return false even though the push worked, yet the
                            // loader is still refreshed on the next line.
                            success = await SytavanEduRepository.Instance.Programs.SafeDeleteProgramsAsync(ProgramRequestType.MyPrograms);
                        }
                        await ProgramItems.RefreshAsync();
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are logged and not rethrown; success keeps whatever value it last
                    // held, so a throw after a successful push still returns true.
                    Logger.Instance.Error(e, "DataService.SyncProgramChangesAsync error");
                }
                finally
                {
                    // Released in finally so a failure inside the block cannot leave later syncs
                    // waiting forever.
                    syncSemaphoreSlim.Release();
                }
            }

            return success;
        }

        /// <summary>
        /// Delete Programs on platform but keep any que in process
        /// </summary>
        /// <returns></returns>
        public async Task SafeDeleteProgramsAsync(ProgramRequestType programRequestType)
        {
            // Does nothing when signed out or offline; nothing is reported back, since the method
            // returns no value.
            if (AccountManager.Instance.IsAuthenticated && NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            {
                await deleteSemaphoreSlim.WaitAsync();
                try
                {
                    // Local changes are pushed before deleting so that the delete is skipped when
                    // the push fails.
                    var success = await SytavanEduRepository.Instance.Programs.SyncProgramChangesAsync();
                    if (success)
                    {
                        success = await SytavanEduRepository.Instance.Programs.SafeDeleteProgramsAsync(programRequestType);
                    }
                    // The loader is refreshed only when both the push and the delete succeeded.
                    if (ProgramItems is not null && success)
                    {
                        await ProgramItems.RefreshAsync();
                    }

                    
                }
                catch (Exception e)
                {
                    Logger.Instance.Error(e, "DataService.SafeDeleteProgramsAsync error");
                }
                finally
                {
                    deleteSemaphoreSlim.Release();
                }
            }
        }

        /// <summary>
        /// Update a given program 
        /// </summary>
        /// <param name="program">The program to update</param>
        /// <returns>The result of the update request</returns>
        public async Task<EduProgram> UpdateProgramAsync(EduProgram program)
        {
            // Two nested locks: updateProgramSemaphoreSlim orders whole update calls, and
            // updateSemaphoreSlim is held only around the upload and the local save. Any exception
            // is logged, and a null result is returned.
            try
            {
                await updateProgramSemaphoreSlim.WaitAsync();

                // Starts as the input, so a null program is returned unchanged, and an exception
                // inside the inner try returns the last value assigned here.
                var updatedProgram = program;
                if (program != null)
                {
                    await updateSemaphoreSlim.WaitAsync();
                    try
                    {
                        // Uploads a single program to the server; on success the program returned
                        // by the server is what gets saved and returned.
                        var result = await SytavanEduRepository.Instance.Programs.UploadSingleProgram(program, null, false);
                        if (result.Success)
                        {
                            // save result program
                            updatedProgram = await SytavanEduRepository.Instance.Programs.UpsertAsync(result.Program);
                        }
                        else
                        {
                            // save original with error (offline?) to trigger syncing 
                            program.SyncState = SyncState.ApiRequestedButFailed;
                            // Saving the unsent program with the failed state keeps it in the
                            // local store so a later SyncProgramChangesAsync can send it.
                            updatedProgram = await SytavanEduRepository.Instance.Programs.UpsertAsync(program);
                        }

                        // Refreshes after either branch, so the list shows the saved copy whether
                        // or not the upload worked.
                        if (ProgramItems is not null)
                        {
                            await ProgramItems.RefreshAsync();
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Error(e, "DataService.UpdateProgramAsync error");
                    }
                    finally
                    {
                        updateSemaphoreSlim.Release();
                    }
                }
                // Returned from inside the try so that the finally still releases the outer lock.
                return updatedProgram;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "DataService.SyncProgramChangesAsync error");
            }
            finally
            {
                updateProgramSemaphoreSlim.Release();
            }
            return null;
        }

        /// <summary>
        /// Saves an edited or imported program file as one of the user's programs, uploads it
        /// through UpdateProgramAsync, and attaches it to a challenge when the file names one. The
        /// returned Success is always true. SavedProgram is null when UpdateProgramAsync failed.
        /// </summary>
        public async Task<SyriDex.Models.UpdateProgramResponse> UpdateProgramFileAsync(EduProgramFile programFile, bool isFromOtherSource)
        {
            bool isNew = false;
            bool addedToActivity = false;
            var programRequestType = ProgramRequestType.MyPrograms;

            // Robots are resolved once from the file's robot data and reused for both robot lists
            // below.
            List<ProgramRobot> robots = new List<ProgramRobot>();
            robots.AddRange(ProgramRobot.GetProgramRobots(programFile.Robots));

            // Looks for an existing MyPrograms entry with the file's identifier; no match means
            // the file becomes a new program.
            var program = await SytavanEduRepository.Instance.Programs.GetByRequestTypeAndCwistIdAsync(programRequestType, programFile.Identifier);
            if (program == null)
            {
                isNew = true;
                if (isFromOtherSource)
                {
                    // A file from another source gets a fresh identifier so it cannot overwrite
                    // the program it came from, and its name is passed through the localized
                    // "copy_of_program" format string.
                    programFile.Identifier = Guid.NewGuid().ToString();
                    programFile.Name = string.Format(System.Globalization.CultureInfo.CurrentCulture, "copy_of_program".GetLocalized(), programFile.Name);
                }
                // The identifier is passed as the one to exclude, so the new program's own name is
                // not counted as a clash.
                programFile.Name = await GetUniqueProgramName(programFile.Name, programFile.Identifier);
                program = new EduProgram(programFile);
                program.ProgramRequestType = programRequestType;
            }
            else if (program.ProgramFile != null)
            {
                //set new file to old Id
                programFile.Id = program.ProgramFile.Id;
            }
            // For an existing program the incoming file kept the stored file's Id, so saving
            // replaces that record instead of adding a second one.
            program.ProgramFile = programFile;
            program.IsPublic = false;
            program.Status = EduProgramStatus.None;
            program.ModifiedDate = DateTimeOffset.Now.ToUniversalTime();
            // The program is marked as not yet synced before the upload; on success
            // UpdateProgramAsync saves the server's returned copy in its place.
            program.SyncState = SyncState.ApiRequestedButFailed;
            // Two separate Select calls build two separate lists of new objects, so the program
            // and its file do not share robot instances.
            program.EduRobots = robots.Select(p => new EduProgramRobot() { RobotId = p.RobotId, Name = p.DisplayName }).ToList();
            program.ProgramFile.Robots = robots.Select(p => new EduProgramRobot() { RobotId = p.RobotId, Name = p.DisplayName }).ToList();

            var savedProgram = await UpdateProgramAsync(program);

            // A challenge link is made only when ChallengeId is non-empty and parses as a long;
            // for example, "42" looks up challenge 42, while "abc" skips the step.
            if (!String.IsNullOrEmpty(programFile.ChallengeId) && long.TryParse(programFile.ChallengeId, out var longChallengeId))
            {
                var challenge = await SytavanEduRepository.Instance.Challenges.GetChallengesByCwistId(longChallengeId);
                if (challenge != null)
                {
                    // The challenge is re-pointed and saved only when it has no attached program
                    // or a different one, so repeated saves of the same program do not track the
                    // event again.
                    if (string.IsNullOrEmpty(challenge.AttachedProgramIdentifier) || challenge.AttachedProgramIdentifier != program.CwistId)
                    {
                        AnalyticsService.Instance.Track(new AnalyticsEvent { EventName = "activity program attached" });
                        addedToActivity = true;
                        challenge.AttachedProgramIdentifier = programFile.Identifier;
                        await SytavanEduRepository.Instance.Challenges.UpsertAsync(challenge);
                    }
                }
            }
            return new SyriDex.Models.UpdateProgramResponse()
            {
                Success = true,
                IsNew = isNew,
                AddedToActivity = addedToActivity,
                SavedProgram = savedProgram
            };
        }


        /// <summary>
        /// Mark a program as flagged on the server.
        /// </summary>
        /// <param name="programCwistId">Program ID</param>
        /// <returns>Response of the request</returns>
        public async Task<ServerResponse<EduProgramFlagResponse>> FlagProgram(string programCwistId)
        {
            // The request is sent only when online; otherwise an error response is built locally
            // without any network call.
            if (NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            {
                ServerResponse<EduProgramFlagResponse> response = await SytavanEduApiService.Instance.Programs.FlagProgram<EduProgramFlagResponse>(programCwistId);

                if (response.IsSuccessful)
                {
                    
                    AnalyticsService.Instance.Track(new AnalyticsEvent { EventName = "program flagged" });
                    // The local copy is marked only when the server returned data, and only the
                    // PublicPrograms entry for this id is updated.
                    if (response.Data != null)
                    {
                        var program = await SytavanEduRepository.Instance.Programs.GetByRequestTypeAndCwistIdAsync(ProgramRequestType.PublicPrograms, programCwistId);
                        if (program != null)
                        {
                            program.IsFlagged = true;
                            await SytavanEduRepository.Instance.Programs.UpsertAsync(program);
                        }
                    }
                }

                return response;
            }

            // The offline result has the default status code and a PlatformError with code 111, so
            // callers see a failed response instead of an exception.
            return new ServerResponse<EduProgramFlagResponse>(default(System.Net.HttpStatusCode), new PlatformError(111));
        }

        public async Task<string> GetUniqueProgramName(string programName, string excludeID)
        {
            // Name de-duplication is done entirely in the repository; this method only forwards
            // both arguments.
            return await SytavanEduRepository.Instance.Programs.GetUniqueProgramName(programName, excludeID);
        }
        #endregion

        #region Home Feed

        /// <summary>
        /// Returns the cached feed, after first filling any missing sections from the API when
        /// online. Returns null if anything throws.
        /// </summary>
        public async Task<HomeFeedResponse> GetHomeFeed()
        {
            try
            {
                HomeFeedResponse homeFeedResponse = await SytavanEduRepository.Instance.HomeFeed.GetHomeFeedAsync();

                // A fetch is considered when any one of the five sections is missing or empty, or
                // when the MyPrograms data is older than 24 hours.
                if ((homeFeedResponse?.FeaturedActivities?.Count ?? 0) <= 0 ||
                    (homeFeedResponse?.FeaturedPrograms?.Count ?? 0) <= 0 ||
                    (homeFeedResponse?.GettingStarted?.Count ?? 0) <= 0 ||
                    (homeFeedResponse?.RecentActivities?.Count ?? 0) <= 0 ||
                    (homeFeedResponse?.RecentPrograms?.Count ?? 0) <= 0 ||
                    ShouldUpdateFromPlatform())
                {
                    // Offline, the cached feed is returned as is, even if some sections are empty.
                    if (NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
                    {
                        // Each needed section gets its own Task.Run so the API calls run in
                        // parallel and each writes to the store on its own.
                        var tasks = new List<Task>();
                        if ((homeFeedResponse?.GettingStarted?.Count ?? 0) <= 0)
                        {
                            tasks.Add(Task.Run(async () =>
                            {
                                PageableResponse<EduGettingStarted> gettingStartedResponse = await SytavanEduApiService.Instance.Activities.GetGettingStartedAsync();
                                await SytavanEduRepository.Instance.HomeFeed.UpsertAsync(gettingStartedResponse.Items);
                            }));
                        }

                        if ((homeFeedResponse?.FeaturedActivities?.Count ?? 0) <= 0)
                        {
                            tasks.Add(Task.Run(async () =>
                            {
                                var activityResponse = await SytavanEduApiService.Instance.Activities.GetSytavanActivitiesAsync(1, new DataQuery { DataType = DataManipulationType.SYTAVAN_LESSONS, DataManipulation = new DataManipulation() });
                                if ((activityResponse?.Count ?? 0) > 0)
                                {
                                    await SytavanEduRepository.Instance.Activities.UpsertAsync(activityResponse.Items.ToList(), new DataPagingToken()
                                    {
                                        DataType = DataManipulationType.SYTAVAN_LESSONS,
                                        NextPage = activityResponse.NextPage,
                                        PreviousPage = activityResponse.PreviousPage,
                                        Updated = DateTimeOffset.Now
                                    });
                                }
                            }));
                        }

                        if ((homeFeedResponse?.FeaturedPrograms?.Count ?? 0) <= 0)
                        {
                            tasks.Add(Task.Run(UpdateUserFeaturedPrograms));
                        }

                        // Recent activities and user programs are fetched only for a signed-in
                        // user; a signed-out user with a full public feed and stale data adds no
                        // tasks.
                        if (AccountManager.Instance.IsAuthenticated)
                        {
                            if ((homeFeedResponse?.RecentActivities?.Count ?? 0) <= 0)
                            {
                                tasks.Add(Task.Run(UpdateRecentActivities));
                            }
                            // Example: all sections are filled but the last MyPrograms refresh was
                            // 30 hours ago; only this task is queued, so only the user's programs
                            // are fetched again.
                            if ((homeFeedResponse?.RecentPrograms?.Count ?? 0) <= 0 || ShouldUpdateFromPlatform())
                            {
                                // update on sign in, startup or reinstall
                                tasks.Add(Task.Run(UpdateUserPrograms));
                            }

                        }
                        if (tasks.Count > 0)
                        {
                            // Task faults go to HandleContinue with the error message, and the
                            // store is then read again so the result holds whatever the tasks
                            // managed to save.
                            await Task.WhenAll(tasks).ContinueWith(t => t.HandleContinue("DataService.GetHomeFeed error", true));
                            homeFeedResponse = await SytavanEduRepository.Instance.HomeFeed.GetHomeFeedAsync();
                        }
                    }
                }

                return homeFeedResponse;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "DataService Error getting home feed");
            }

            return null;
        }

        /// <summary>
        /// Public version of UpdateRecentActivities that also checks sign-in and logs errors
        /// instead of throwing; it stores only the first workbook page.
        /// </summary>
        public async Task UpdateUserLessons()
        {
            try
            {
                if (AccountManager.Instance.IsAuthenticated)
                {
                    var workbookResponse = await SytavanEduApiService.Instance.Activities.GetMyWorkbookAsync(1, new DataQuery { DataType = DataManipulationType.WORKBOOK, DataManipulation = new DataManipulation() });
                    // A failed or null response becomes an empty failed PageableResponse, so the
                    // Count test below skips the upsert.
                    var pageableActivityResponse = HandelResponse(workbookResponse);
                    if ((pageableActivityResponse?.Count ?? 0) > 0)
                    {
                        await SytavanEduRepository.Instance.Activities.UpsertAsync(pageableActivityResponse.Items.ToList(), new DataPagingToken()
                        {
                            DataType = DataManipulationType.WORKBOOK,
                            NextPage = pageableActivityResponse.NextPage,
                            PreviousPage = pageableActivityResponse.PreviousPage,
                            Updated = DateTimeOffset.Now
                        });
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "DataService Error in UpdateUserLessons");
            }
        }

        /// <summary>
        /// Caller must be signed in; GetHomeFeed only queues this task for a signed-in user.
        /// Exceptions reach the Task.WhenAll continuation in GetHomeFeed.
        /// </summary>
        private async Task UpdateRecentActivities()
        {
            var workbookResponse = await SytavanEduApiService.Instance.Activities.GetMyWorkbookAsync(1, new DataQuery { DataType = DataManipulationType.WORKBOOK, DataManipulation = new DataManipulation() });
            var recentActivities = HandelResponse(workbookResponse);
            if ((recentActivities?.Count ?? 0) > 0)
            {
                // The paging token saved with the items lets later page loads continue from this
                // first page.
                await SytavanEduRepository.Instance.Activities.UpsertAsync(recentActivities.Items.ToList(), new DataPagingToken()
                {
                    DataType = DataManipulationType.WORKBOOK,
                    NextPage = recentActivities.NextPage,
                    PreviousPage = recentActivities.PreviousPage,
                    Updated = DateTimeOffset.Now
                });
            }
        }

        /// <summary>
        /// Fetches the first page of programs of type SYTAVAN_PROGRAMS and stores it locally for
        /// the featured programs section.
        /// </summary>
        private async Task UpdateUserFeaturedPrograms()
        {
            var programsResponse = await SytavanEduApiService.Instance.Programs.GetSytavanProgramsAsync(1, new DataQuery { DataType = DataManipulationType.SYTAVAN_PROGRAMS, DataManipulation = new DataManipulation() });
            var pageableProgramResponse = HandelResponse(programsResponse);
            if ((pageableProgramResponse?.Count ?? 0) > 0)
            {
                foreach (var item in pageableProgramResponse.Items)
                {
                    // Each item is tagged SytavanPrograms before saving so local lookups by
                    // request type find them.
                    item.ProgramRequestType = ProgramRequestType.SytavanPrograms;
                }

                await SytavanEduRepository.Instance.Programs.UpsertAsync(pageableProgramResponse.Items.ToList(), new DataPagingToken()
                {
                    DataType = DataManipulationType.SYTAVAN_PROGRAMS,
                    NextPage = pageableProgramResponse.NextPage,
                    PreviousPage = pageableProgramResponse.PreviousPage,
                    Updated = DateTimeOffset.Now
                });
            }
        }

        private async Task UpdateUserPrograms()
        {
            ServerResponse<PageableResponse<EduProgram>> programsResponse;
            // Educators get their class-code programs and other users get their own programs; both
            // are stored as MY_PROGRAMS.
            if (LocalUserSettings.Instance.UserType == UserMode.Educator)
            {
                programsResponse = await SytavanEduApiService.Instance.Programs.GetMyClasscodeProgramsAsync(1, new DataQuery { DataType = DataManipulationType.MY_PROGRAMS, DataManipulation = new DataManipulation() });
            }
            else
            {
                programsResponse = await SytavanEduApiService.Instance.Programs.GetMyProgramsAsync(1, new DataQuery { DataType = DataManipulationType.MY_PROGRAMS, DataManipulation = new DataManipulation() });
            }

            var pageableProgramResponse = HandelResponse(programsResponse);
            if ((pageableProgramResponse?.Count ?? 0) > 0)
            {
                foreach (var item in pageableProgramResponse.Items)
                {
                    item.ProgramRequestType = ProgramRequestType.MyPrograms;
                }

                await SytavanEduRepository.Instance.Programs.UpsertAsync(pageableProgramResponse.Items.ToList(), new DataPagingToken()
                {
                    DataType = DataManipulationType.MY_PROGRAMS,
                    NextPage = pageableProgramResponse.NextPage,
                    PreviousPage = pageableProgramResponse.PreviousPage,
                    Updated = DateTimeOffset.Now
                });
                // The refresh time is set only when at least one program came back, so an empty or
                // failed fetch leaves ShouldUpdateFromPlatform true and the next home feed load
                // tries again.
                LocalUserSettings.Instance.SetLastMyProgramsRefresh(DateTimeOffset.Now);
            }
        }

        /// <summary>
        /// Offline always answers false, because no fetch could run anyway.
        /// </summary>
        public bool ShouldUpdateFromPlatform()
        {
            if (NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            {
                // True when the last MyPrograms refresh is more than 24 hours old; for example, 25
                // hours ago gives true and 23 hours ago gives false.
                return LocalUserSettings.Instance.LastMyProgramsRefresh < DateTimeOffset.Now.Subtract(TimeSpan.FromHours(24));
            }
            return false;
        }
        #endregion

        #region Programming Home

        public async Task<EduLessonDetail> GetEduLessonDetail(IContentItem contentItem, ProgramRequestType programRequestType)
        {
            // A missing item or a PlatformId of zero or less returns null without any lookup.
            var platformId = contentItem?.PlatformId ?? 0;

            if (platformId <= 0)
            {
                return null;
            }

            // The local store is checked first, and the API is used only when nothing is cached
            // and the device is online.
            var eduLessonDetail = await SytavanEduRepository.Instance.Activities.GetActivityDetailAsync(platformId);

            if (eduLessonDetail is null && NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            {
                eduLessonDetail = await SytavanEduApiService.Instance.Activities.GetActivityDetailAsync(contentItem?.PlatformId ?? 0);
                if (eduLessonDetail is not null)
                {
                    try
                    {
                        if(eduLessonDetail.DefaultProgram != null)
                        {
                            // The default program is tagged with the caller's request type before
                            // caching, so later lookups by that type can find it.
                            eduLessonDetail.DefaultProgram.ProgramRequestType = programRequestType;
                        }
                        await SytavanEduRepository.Instance.Activities.UpsertAsync(eduLessonDetail);
                    }
                    catch (Exception ex)
                    {
                        // A failed save is only logged at debug level; the fetched detail is still
                        // returned.
                        Logger.Instance.Debug(ex, "LessonStepViewModel SetLesson Error");
                    }
                }
            }
            return eduLessonDetail;
        }

        #endregion

        #region DataCaller
        /// <summary>
        /// Each of the following paged wrappers passes its arguments straight to the API service
        /// and runs the reply through HandelResponse, so callers never receive a null result.
        /// </summary>
        public async Task<PageableResponse<EduProgram>> GetClassmatesProgramsAsync(string classcode, int pageNumber, DataQuery defaultQuery)
        {
            var eduResponse = await SytavanEduApiService.Instance.Programs.GetClassmatesProgramsAsync(classcode, pageNumber, defaultQuery);
            return HandelResponse(eduResponse);
        }

        public async Task<PageableResponse<EduProgram>> GetMyClasscodeProgramsAsync(int pageIndex, DataQuery searchAndFilterDataQuery)
        {
            var challengeResponse = await SytavanEduApiService.Instance.Programs.GetMyClasscodeProgramsAsync(pageIndex, searchAndFilterDataQuery);
            return HandelResponse(challengeResponse);
        }

        public async Task<PageableResponse<EduProgram>> GetTeachersProgramsAsync(string classcode, int pageNumber, DataQuery defaultQuery)
        {
            var eduResponse = await SytavanEduApiService.Instance.Programs.GetTeachersProgramsAsync(classcode, pageNumber, defaultQuery);
            return HandelResponse(eduResponse);
        }

        public async Task<PageableResponse<EduProgram>> GetMyProgramsAsync(int pageNumber, DataQuery defaultQuery)
        {
            var eduResponse = await SytavanEduApiService.Instance.Programs.GetMyProgramsAsync(pageNumber, defaultQuery);
            return HandelResponse(eduResponse);
        }

        public async Task<PageableResponse<EduProgram>> GetSytavanProgramsAsync(int pageNumber, DataQuery defaultQuery)
        {
            var eduResponse = await SytavanEduApiService.Instance.Programs.GetSytavanProgramsAsync(pageNumber, defaultQuery);
            return HandelResponse(eduResponse);
        }

        public async Task<PageableResponse<EduChallenge>> GetMyWorkbookAsync(int pageNumber, DataQuery defaultQuery)
        {
            var challengeResponse = await SytavanEduApiService.Instance.Activities.GetMyWorkbookAsync(pageNumber, defaultQuery);
            return HandelResponse(challengeResponse);
        }

        /// <summary>
        /// These three calls return the raw ServerResponse without normalizing it, so callers must
        /// check IsSuccessful themselves.
        /// </summary>
        public async Task<ServerResponse<List<EduSchoolStandard>>> GetEduStandards()
        {
            return await SytavanEduApiService.Instance.Activities.GetEduStandards();
        }

        public async Task<ServerResponse<List<EduThemeTag>>> GetEduThemeTags()
        {
            return await SytavanEduApiService.Instance.Activities.GetEduThemeTags();
        }

        public async Task<ServerResponse<EduActivityOptions>> GetEduActivityOptions()
        {
            return await SytavanEduApiService.Instance.Activities.GetEduActivityOptions();
        }


        #endregion



        #region Private

        /// <summary>
        /// Turns a ServerResponse into its data on success; a null or failed response becomes a new
        /// PageableResponse with IsSuccessful false.
        /// </summary>
        private PageableResponse<T> HandelResponse<T>(ServerResponse<PageableResponse<T>> serverResponse)
        {
            if (serverResponse is not null && serverResponse.IsSuccessful)
            {
                return serverResponse.Data;
            }

            // The error code comes from the platform error when there is one and is otherwise 0;
            // for example, a null serverResponse gives ErrorCode 0.
            var code = serverResponse?.PlatformError?.Code ?? 0;
            return new PageableResponse<T>()
            {
                IsSuccessful = false,
                ErrorCode = code
            };
        }

    #endregion
}
}
