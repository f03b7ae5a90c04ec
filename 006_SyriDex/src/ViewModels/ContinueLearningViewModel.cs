/*
 * Two view models back the home screens. HomeLandingViewModel fills in localized quick-start text,
 * a button style and an image once, in its constructor. HomeViewModel loads a home feed from the
 * data service on a background task. It turns each feed list into a category of content items and
 * publishes them into HomeCategories on the UI thread, setting IsLoading around the work. Its
 * other methods serve the page afterwards: they get a program file from the local repository or
 * download and store it, check lesson details online, delete a stored program, and reload when the
 * getting-started setting changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using SyriDex.Models;
using SyriDex.Services;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using LorveRix.Extensions;
using System.Collections.Generic;
using Sytavan.Edu.Models;
using CommunityToolkit.WinUI.Connectivity;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Sytavan.Edu.Repository.Sql;
using LorveRix.Helpers;

namespace SyriDex.ViewModels
{
    /// <summary>
    /// All values are read once in the constructor, and nothing in this class assigns them again.
    /// </summary>
    internal class HomeLandingViewModel : ObservableObject
    {
        private string _quickStartTitle;
        public string QuickStartTitle
        {
            get => _quickStartTitle;
            set => SetProperty(ref _quickStartTitle, value);
        }

        private string _quickStartBody;
        public string QuickStartBody
        {
            get => _quickStartBody;
            set => SetProperty(ref _quickStartBody, value);
        }

        private string _quickStartButtonText;
        public string QuickStartButtonText
        {
            get => _quickStartButtonText;
            set => SetProperty(ref _quickStartButtonText, value);
        }

        private Style _quickStartButtonColor;
        public Style QuickStartButtonColor
        {
            get => _quickStartButtonColor;
            set => SetProperty(ref _quickStartButtonColor, value);
        }

        private Uri _quickStartImage;
        public Uri QuickStartImage
        {
            get => _quickStartImage;
            set => SetProperty(ref _quickStartImage, value);
        }

        private string _createAccount;
        public string CreateAccount
        {
            get => _createAccount;
            set => SetProperty(ref _createAccount, value);
        }

        public HomeLandingViewModel()
        {
            QuickStartTitle = "quick_start".GetLocalized("Resources");
            QuickStartBody = "landing_classroom_quick_start_description".GetLocalized("Resources");
            QuickStartButtonText = "quick_start_button".GetLocalized("Resources");
            // The cast needs the ButtonSecondary application resource to be a Style.
            QuickStartButtonColor = (Style)Microsoft.UI.Xaml.Application.Current.Resources["ButtonSecondary"];
            QuickStartImage = new Uri("ms-appx:///Images/LandingScreens/landing_justcode.svg");
            CreateAccount = "create_account".GetLocalized("Resources");
        }
    }

    public class HomeViewModel : ObservableObject
    {
        /// <summary>
        /// Resolved from the app's service container when the instance is created, so IDataService
        /// has to be registered before any HomeViewModel is built.
        /// </summary>
        private IDataService _dataService = App.Current.Services.GetService<IDataService>();
        /// <summary>
        /// Captured from the thread that creates the instance. InitializationAsync runs on a pool
        /// thread and sends every change to IsLoading and HomeCategories through this queue, so the
        /// view model has to be created on a UI thread.
        /// </summary>
        private DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

        private ObservableCollection<ActivityCategoryItem> _homeCategories = new ObservableCollection<ActivityCategoryItem>();
        public ObservableCollection<ActivityCategoryItem> HomeCategories
        {
            get => _homeCategories;
            set => SetProperty(ref _homeCategories, value);
        }
        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        private string _close;
        public string Close
        {
            get => _close;
            set => SetProperty(ref _close, value);
        }

        public HomeViewModel()
        {
            Close = "close".GetLocalized("Resources");

            // Starts loading without awaiting it, so the constructor returns at once and the page
            // first sees an empty HomeCategories. The continuation passes the finished task and a
            // label to HandleContinue.
            Task.Run(() => InitializationAsync()).ContinueWith(t => t.HandleContinue("HomeViewModel error"));
        }
        /// <summary>
        /// Rebuilds the whole category list from a fresh feed. Categories are collected in a local
        /// list and moved into HomeCategories in one UI-thread step at the end. The order is
        /// getting started, featured activities, featured programs, recent programs, recent
        /// activities. A list that maps to zero items adds no category.
        /// </summary>
        private async Task InitializationAsync()
        {
            // Awaited so the loading flag is set before the feed request starts.
            await _dispatcherQueue.EnqueueAsync(() => IsLoading = true);

            List<ActivityCategoryItem> categories = new List<ActivityCategoryItem>();

            try
            {
                HomeFeedResponse homeFeedResponse = await _dataService.GetHomeFeed();
                if (homeFeedResponse != null)
                {
                    string seeMore = "see_more".GetLocalized("Resources");
                    // The getting-started row is skipped entirely while the user setting is off;
                    // SetGettingStartedEnabled changes that setting and reloads.
                    if (LocalUserSettings.Instance.GettingStartedEnabled)
                    {
                        List<IActivityContentItem> gettingStartedItems = homeFeedResponse.GettingStarted
                            .Select((EduGettingStarted gettingStarted) =>
                            {
                                GettingStartedContentItem gettingStartedContentItem = new GettingStartedContentItem();
                                gettingStartedContentItem.Id = gettingStarted.Id;
                                gettingStartedContentItem.Title = gettingStarted.Name;
                                gettingStartedContentItem.ModifiedDate = gettingStarted.Modified;
                                gettingStartedContentItem.ImageUrl = gettingStarted.Image;
                                gettingStartedContentItem.Lesson = new GettingStarted(gettingStarted);
                                return (IActivityContentItem)gettingStartedContentItem;
                            }
                            ).ToList();

                        if (gettingStartedItems.Count > 0)
                        {
                            categories.Add(new ActivityCategoryItem()
                            {
                                Title = "getting_started".GetLocalized("Resources"),
                                ShowCloseButton = true,
                                ShowMore = false,
                                Items = gettingStartedItems
                            });
                        }
                    }

                    List<IActivityContentItem> featuredActivities = homeFeedResponse.FeaturedActivities
                        .Select((EduLesson lesson) =>
                        {
                            FeaturedActivityContentItem featuredActivityContentItem = new FeaturedActivityContentItem();
                            featuredActivityContentItem.Id = lesson.Id;
                            featuredActivityContentItem.Title = lesson.Name;
                            featuredActivityContentItem.ModifiedDate = lesson.Modified;
                            featuredActivityContentItem.ImageUrl = lesson.Image;
                            featuredActivityContentItem.Lesson = new Lesson(lesson);
                            return (IActivityContentItem)featuredActivityContentItem;
                        }
                        ).ToList();

                    if (featuredActivities.Count > 0)
                    {
                        // A non-empty featured list always gets a trailing see-more tile. For
                        // example, three featured lessons become four items, and the last one has
                        // only a title, the placeholder image and a default Id.
                        featuredActivities.Add(
                            new FeaturedActivityContentItem()
                            {
                                Title = seeMore,
                                ImageUrl = "../Images/program_placeholder.png"
                            });

                        categories.Add(new ActivityCategoryItem()
                        {
                            Title = "featured_sytavan_activities".GetLocalized("Resources"),
                            ShowMore = true,
                            Items = featuredActivities
                        });
                    }

                    List<IActivityContentItem> featuredPrograms = homeFeedResponse.FeaturedPrograms
                        .Select((EduProgram program) =>
                        {
                            FeaturedProgramContentItem featuredProgramContentItem = new FeaturedProgramContentItem();
                            featuredProgramContentItem.Id = program.Id;
                            featuredProgramContentItem.Title = program.Title;
                            featuredProgramContentItem.ModifiedDate = program.ModifiedDate;
                            // Unlike recent programs below, a featured program with no image URL
                            // keeps the empty value instead of the placeholder.
                            featuredProgramContentItem.ImageUrl = program.PrioritizedImageUrl;
                            featuredProgramContentItem.ProgramItem = new ProgramItem()
                            {
                                ProgramData = program
                            };
                            // Featured programs are tagged as sample programs, and recent ones
                            // further down as user programs.
                            featuredProgramContentItem.ProgramType = EditorProgramType.SAMPLE_PROGRAM;
                            return (IActivityContentItem)featuredProgramContentItem;
                        }
                        ).ToList();

                    if (featuredPrograms.Count > 0)
                    {
                        featuredPrograms.Add(
                            new FeaturedProgramContentItem()
                            {
                                Title = seeMore,
                                ImageUrl = "../Images/program_placeholder.png"
                            });

                        categories.Add(new ActivityCategoryItem()
                        {
                            Title = "featured_sytavan_programs".GetLocalized("Resources"),
                            ShowMore = true,
                            Items = featuredPrograms
                        });
                    }

                    List<IActivityContentItem> recentPrograms = homeFeedResponse.RecentPrograms
                        .Select((EduProgram program) =>
                        {
                            ProgramContentItem programContentItem = new ProgramContentItem();
                            programContentItem.Id = program.Id;
                            programContentItem.Title = program.Title;
                            programContentItem.ModifiedDate = program.ModifiedDate;
                            // A null or empty image URL falls back to the bundled placeholder.
                            programContentItem.ImageUrl = string.IsNullOrEmpty(program.PrioritizedImageUrl) ?
                                "../Images/program_placeholder.png" : program.PrioritizedImageUrl;
                            programContentItem.ProgramItem = new ProgramItem()
                            {
                                ProgramData = program
                            };
                            programContentItem.ProgramType = EditorProgramType.USER_PROGRAM;
                            return (IActivityContentItem)programContentItem;
                        }
                        ).ToList();

                    if (recentPrograms.Count > 0)
                    {
                        // Recent lists get the see-more tile only when the feed says more exist,
                        // while featured lists get it whenever they are non-empty.
                        if (homeFeedResponse.HasMoreRecentPrograms)
                        {
                            recentPrograms.Add(
                                new ProgramContentItem()
                                {
                                    Title = seeMore,
                                    ImageUrl = "../Images/program_placeholder.png"
                                });
                        }

                        categories.Add(new ActivityCategoryItem()
                        {
                            Title = "continue_your_programs".GetLocalized("Resources"),
                            ShowMore = true,
                            Items = recentPrograms
                        });
                    }

                    List<IActivityContentItem> recentActivities = homeFeedResponse.RecentActivities
                        .Select((EduChallenge challenge) =>
                        {
                            ActivityContentItem activityContentItem = new ActivityContentItem();
                            activityContentItem.Id = challenge.Id;
                            activityContentItem.Title = challenge.Name;
                            activityContentItem.ModifiedDate = challenge.ModifiedDate;
                            activityContentItem.ImageUrl = challenge.RegularImageUrl;
                            activityContentItem.Lesson = new Challenge(challenge);
                            return (IActivityContentItem)activityContentItem;
                        }
                        ).ToList();

                    if (recentActivities.Count > 0)
                    {
                        // Recent activities use the HasMoreRecentLessons flag to decide on the
                        // see-more tile.
                        if (homeFeedResponse.HasMoreRecentLessons)
                        {
                            recentActivities.Add(
                                new ActivityContentItem()
                                {
                                    Title = seeMore,
                                    ImageUrl = "../Images/program_placeholder.png"
                                });
                        }

                        categories.Add(new ActivityCategoryItem()
                        {
                            Title = "continue_your_activities".GetLocalized("Resources"),
                            ShowMore = true,
                            Items = recentActivities
                        });
                    }

                    // The message check runs only after a feed was received. It is awaited inside
                    // the try, so a failure there is logged and the categories built so far are
                    // still published.
                    await ((IMessageService)App.Current.Services.GetService(typeof(IMessageService))).CheckForNewMessageAsync();
                }
                else
                {
                    // A null feed gives a title-only category when offline. When online, no
                    // category is added and the page ends up empty.
                    if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
                    {
                        categories.Add(
                            new ActivityCategoryItem()
                            {
                                Title = "no_internet_connection".GetLocalized("Resources"),
                                ShowMore = false
                            });
                    }
                }
            }
            catch (Exception e)
            {
                // A failure part way through keeps the categories already added. For example, an
                // error while mapping featured programs still publishes getting started and
                // featured activities.
                Sytavan.Edu.Helper.Logger.Instance.Error(e, "Error in InitializationAsync");
            }
            finally
            {
                try
                {
                    await _dispatcherQueue.EnqueueAsync(() =>
                    {
                        // Clearing and refilling keeps the same bound collection instance, and it
                        // raises a change notification for each item.
                        HomeCategories.Clear();

                        if ((categories?.Count ?? 0) > 0)
                        {
                            categories.ForEach(c => HomeCategories.Add(c));
                        }
                    });
                }
                catch (Exception e)
                {
                    Sytavan.Edu.Helper.Logger.Instance.Error(e, "Error InitializationAsync setting new home categories");
                }
                finally
                {
                    // In its own finally so that IsLoading returns to false even when publishing
                    // the categories failed.
                    await _dispatcherQueue.EnqueueAsync(() => IsLoading = false);
                }
            }
        }

        /// <summary>
        /// Prefers the file stored with the local program record, and downloads only when there is
        /// no file but there is a URL. Returns null when the program is not stored locally or has
        /// neither a file nor a URL.
        /// </summary>
        public async Task<EduProgramFile> GetProgramFile(long id)
        {
            EduProgramFile programFile = null;
            EduProgram program = await SytavanEduRepository.Instance.Programs.GetAsync(id);
            if (program?.ProgramFile != null)
            {
                programFile = program.ProgramFile;
            }
            else if (!string.IsNullOrEmpty(program?.ProgramUrl))
            {
                programFile = await DownloadProgram(program);
            }
            return programFile;
        }

        /// <summary>
        /// Saves the choice, then reruns the whole load, fetching the feed again, so the
        /// getting-started row appears or disappears. Because the method is async void, callers
        /// cannot await the reload.
        /// </summary>
        public async void SetGettingStartedEnabled(bool enabled)
        {
            LocalUserSettings.Instance.SetGettingStartedEnabled(enabled);
            await InitializationAsync();
        }

        public async Task<bool> HasEduLessonDetail(IContentItem contentItem)
        {
            // When offline it returns false at once without touching IsLoading.
            if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            {
                return false;
            }

            try
            {
                await _dispatcherQueue.EnqueueAsync(() => IsLoading = true);

                EduLessonDetail lessonDetail = await _dataService.GetEduLessonDetail(contentItem, ProgramRequestType.Sytavan);
                // True only when the service returns a detail. The finally block resets IsLoading
                // before the result reaches the caller.
                return lessonDetail != null;
            }
            catch (Exception e)
            {
                Sytavan.Edu.Helper.Logger.Instance.Error(e, "HomeViewModel error in HasEduLessonDetail");
            }
            finally
            {
                await _dispatcherQueue.EnqueueAsync(() => IsLoading = false);
            }

            // Reached only after an exception was logged.
            return false;
        }

        /// <summary>
        /// Fetches the file from the API, then writes it into the program record and upserts it, so
        /// the next GetProgramFile for the same id finds it locally. A failed upsert is logged, but
        /// the downloaded file is still returned.
        /// </summary>
        async Task<EduProgramFile> DownloadProgram(EduProgram program)
        {
            EduProgramFile programFile = await Sytavan.Edu.Repository.Api.SytavanEduApiService.Instance.Programs.GetProgramFile(program.ProgramUrl);

            try
            {
                if (programFile != null)
                {
                    // The file's Identifier is taken from the program's CwistId before the record
                    // is stored.
                    programFile.Identifier = program.CwistId;
                    program.ProgramFile = programFile;
                    await SytavanEduRepository.Instance.Programs.UpsertAsync(program);
                }
            }
            catch (Exception e)
            {
                Sytavan.Edu.Helper.Logger.Instance.Error(e, "HomeViewModel DownloadPorgram error");
            }
            return programFile;
        }

        internal async Task DeleteProgram(IContentItem programItem)
        {
            // A null item maps to -1. Any id of zero or below is ignored, so nothing is deleted.
            long id = programItem?.Id ?? -1;
            if (id > 0)
            {
                await SytavanEduRepository.Instance.Programs.DeleteAsync(id);
            }
        }
    }
}
