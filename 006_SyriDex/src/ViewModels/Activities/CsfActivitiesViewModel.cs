/*
 * Loads the CS Foundations lessons and groups them into categories and subcategories for display.
 * The constructor starts loading on a thread-pool task that reads the local repository first. Only
 * when that read yields no items does it take a class-wide semaphore, read again, and, if still
 * empty, fetch all lessons for the configured foundation slugs from the API and store them
 * locally. Grouping then runs on the dispatcher queue captured at construction, rebuilding
 * CsfCategories from the configuration before HasContent and IsLoading are set.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Dispatching;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;
using LorveRix.Extensions;
using SyriDex.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.WinUI;
using Models = SyriDex.Models;

namespace SyriDex.ViewModels.Activities;

public class CsfActivitiesViewModel : ObservableObject
{
    /// <summary>
    /// Static with a count of one, so across all instances only one load at a time can be inside
    /// the fetch-and-upsert path.
    /// </summary>
    private static SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1, 1);
    private DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

    private bool _isLoading;
    private bool _hasContent;
    private string _noContentMessageTitle;
    private string _noContentMessageBody;

    private ObservableCollection<Models.CsfCategory> _csfCategories = new();
    public ObservableCollection<Models.CsfCategory> CsfCategories
    {
        get => _csfCategories;
        set
        {
            SetProperty(ref _csfCategories, value);
        }
    }

    public bool IsLoading
    {
        get => _isLoading;
        set
        {
            SetProperty(ref _isLoading, value);
        }
    }

    public bool HasContent
    {
        get => _hasContent;
        set
        {
            SetProperty(ref _hasContent, value);
        }
    }

    public string NoContentMessageTitle
    {
        get => _noContentMessageTitle;
        set
        {
            SetProperty(ref _noContentMessageTitle, value);
        }
    }

    public string NoContentMessageBody
    {
        get => _noContentMessageBody;
        set
        {
            SetProperty(ref _noContentMessageBody, value);
        }
    }

    public CsfActivitiesViewModel()
    {
        // Loading runs off the constructing thread and is not awaited; the continuation hands the
        // finished task, faulted or not, to HandleContinue with a label.
        Task.Run(InitializationAsync).ContinueWith(t =>
        {
            t.HandleContinue("CsfActivitiesViewModel.InitializationAsync error");
        });
    }

    private async Task InitializationAsync()
    {
        await _dispatcherQueue.EnqueueAsync(() =>
        {
            IsLoading = true;
        });

        IEnumerable<EduLesson> lessons;
        var response = await SytavanEduRepository.Instance.Activities.GetCsfActivitiesAsync();
        // The null-conditional chain makes a null response or null Items compare as false, so
        // those cases take the locked path, as does an empty list.
        if (response?.Items?.Count() > 0)
        {
            lessons = response.Items;
        }
        else
        {
            try
            {
                await semaphoreSlim.WaitAsync();
                // Read again after acquiring the lock, because another instance may have filled
                // the store while this one waited; that avoids a second API fetch.
                response = await SytavanEduRepository.Instance.Activities.GetCsfActivitiesAsync();
                if (response.Items.Count() <= 0)
                {
                    // Collects each configured foundation's slug; these slugs are sent to the API
                    // and later matched against each lesson's CsfTag.
                    var csfs = (await SytavanEduRepository.Instance.ConfigurationRepository.GetConfigResponse()).CSFoundations.Select(csf => csf.Slug).ToList();
                    var allLessons = await SytavanEduApiService.Instance.Activities.GetCsfActivitiesAsync(csfs);

                    // A failed upsert is only logged, so the fetched lessons are still displayed.
                    try
                    {
                        await SytavanEduRepository.Instance.Activities.UpsertAsync(allLessons.ToList(), null);
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Error(e, "CsfActivitiesViewModel InitializationAsync Error");
                    }
                    lessons = allLessons;
                }
                else
                {
                    lessons = response.Items;
                }
            }
            catch (Exception e)
            {
                // Any failure in the locked path leaves lessons null, which leaves the list empty
                // and sets HasContent to false.
                lessons = null;
                Logger.Instance.Error(e, "Error getting CSF Categories and lessons");
            }
            finally
            {
                semaphoreSlim.Release();
            }
        }

        // All changes to the bound collection and flags happen inside this UI-thread callback.
        await _dispatcherQueue.EnqueueAsync(async () =>
        {
            CsfCategories.Clear();
            if (lessons != null)
            {
                var configuration = await SytavanEduRepository.Instance.ConfigurationRepository.GetConfigResponse();
                foreach (var csfCategory in configuration.CSFoundations)
                {
                    var csfCategories = new List<CsfSubCategory>();
                    foreach (var subCategory in csfCategory.SubCategories)
                    {
                        // A lesson joins a subcategory when its CsfTag equals the category slug
                        // and one of its tags is named like the subcategory title. A lesson
                        // carrying two such titles of its own category appears twice, and one
                        // matching none is not shown.
                        csfCategories.Add(new CsfSubCategory
                        {
                            Title = subCategory.Title,
                            Lessons = lessons.Where(lesson => lesson.CsfTag == csfCategory.Slug && lesson.Tags.Any(it => it.Name == subCategory.Title)).Select(lesson => new Models.Lesson(lesson)).ToList(),
                        });
                    }

                    CsfCategories.Add(new CsfCategory
                    {
                        Title = csfCategory.Title,
                        SubCategories = csfCategories
                    });
                }
            }

            // HasContent is true only for a non-null, non-empty lesson list; it counts all loaded
            // lessons, not just those placed in a subcategory.
            ShowNoContent(lessons?.Count() > 0);
            IsLoading = false;
        });
    }

    /// <summary>
    /// The message texts are always the no-connection ones, whatever made the result empty.
    /// </summary>
    private void ShowNoContent(bool hasContent)
    {
        HasContent = hasContent;
        NoContentMessageTitle = "no_internet_connection".GetLocalized();
        NoContentMessageBody = "check_your_connection_pull_to_refresh".GetLocalized();
    }
}
