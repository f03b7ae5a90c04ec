/*
 * Lesson list for workbook activities that also keeps a separate GettingStarted collection, filled
 * only while the user's getting-started setting is on. The constructor starts InitializationAsync
 * on a thread-pool task and passes any fault to HandleContinue. SetGettingStartedEnabled stores a
 * new setting value and runs the same initialization again. Initialization reads getting-started
 * entries from the local store. If there are none, it checks again under a static semaphore before
 * fetching them from the API and upserting them, then rebuilds GettingStarted on the dispatcher
 * queue.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using LorveRix.Helpers;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;
using LorveRix.Extensions;
using SyriDex.Models;
using SyriDex.Paging;
using SyriDex.ViewModels.Activities;

namespace SyriDex.ViewModels.Classcode;

public class ClasscodeActivitiesViewModel : BaseLessonViewModel
{
    /// <summary>
    /// Static, so it serializes the fetch path across every instance of this view model.
    /// </summary>
    private static SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1, 1);
    private bool _showCloseButton;
    private ObservableCollection<IActivityContentItem> _gettingStarted = new ObservableCollection<IActivityContentItem>();
    protected override ProgramRequestType LessonProgramRequestType => ProgramRequestType.MyPrograms;

    public ObservableCollection<IActivityContentItem> GettingStarted
    {
        get
        {
            return _gettingStarted;
        }
        set
        {
            SetProperty(ref _gettingStarted, value, "GettingStarted");
        }
    }

    public bool ShowCloseButton
    {
        get
        {
            return _showCloseButton;
        }
        set
        {
            SetProperty(ref _showCloseButton, value, "ShowCloseButton");
        }
    }

    public ClasscodeActivitiesViewModel()
        : base(new WorkbookPagingSource())
    {
        // Runs initialization off the constructor; property updates still go through the
        // _dispatcherQueue captured on the constructing thread.
        Task.Run(async delegate
        {
            await InitializationAsync();
        }).ContinueWith(delegate(Task t)
        {
            t.HandleContinue("ClasscodeActivitiesViewModel.InitializationAsync error");
        });
    }

    public override async Task Refresh()
    {
        await SytavanEduRepository.Instance.Activities.DeleteWorkbookAsync();
        await LessonItems.RefreshAsync();
    }

    private async Task InitializationAsync()
    {
        try
        {
            await _dispatcherQueue.EnqueueAsync(delegate
            {
                IsLoading = true;
                // The close button's visibility mirrors the setting at the time this
                // initialization runs.
                ShowCloseButton = LocalUserSettings.Instance.GettingStartedEnabled;
            });
            if (!LocalUserSettings.Instance.GettingStartedEnabled)
            {
                // With the setting off, existing GettingStarted items are left as they are, and
                // the finally block still clears IsLoading.
                return;
            }
            List<EduGettingStarted> gettingStarted = await SytavanEduRepository.Instance.Activities.GettingStartedAsync();
            if (gettingStarted.Count <= 0)
            {
                try
                {
                    await semaphoreSlim.WaitAsync();
                    // Read again after the semaphore is acquired, since another instance may have
                    // stored the entries while this one waited, which avoids a second API fetch.
                    gettingStarted = await SytavanEduRepository.Instance.Activities.GettingStartedAsync();
                    if (gettingStarted.Count <= 0)
                    {
                        try
                        {
                            PageableResponse<EduGettingStarted> response = await SytavanEduApiService.Instance.Activities.GetGettingStartedAsync();
                            // Fetched items are stored through the HomeFeed repository, while the
                            // reads above go through Activities.
                            await SytavanEduRepository.Instance.HomeFeed.UpsertAsync(response.Items);
                            gettingStarted = new List<EduGettingStarted>(response.Items);
                        }
                        catch (Exception exception)
                        {
                            // A failed fetch is only logged, so the list stays empty and
                            // GettingStarted ends up cleared.
                            Logger.Instance.Error(exception, "ClasscodeActivitiesViewModel InitializationAsync Error");
                        }
                    }
                }
                finally
                {
                    semaphoreSlim.Release();
                }
            }
            await _dispatcherQueue.EnqueueAsync(delegate
            {
                // Cleared and refilled on every run, so repeated initializations do not duplicate
                // entries.
                GettingStarted.Clear();
                if ((gettingStarted?.Count ?? 0) > 0)
                {
                    gettingStarted.ForEach(delegate(EduGettingStarted gsItem)
                    {
                        GettingStarted.Add(new GettingStartedContentItem
                        {
                            Id = gsItem.Id,
                            Title = gsItem.Name,
                            ModifiedDate = gsItem.Modified,
                            ImageUrl = gsItem.Image,
                            Lesson = new GettingStarted(gsItem)
                        });
                    });
                }
            });
        }
        finally
        {
            await _dispatcherQueue.EnqueueAsync(delegate
            {
                IsLoading = false;
            });
        }
    }

    /// <summary>
    /// Callers cannot await this. Turning the setting off hides the close button but keeps the
    /// current items.
    /// </summary>
    public async void SetGettingStartedEnabled(bool enabled)
    {
        LocalUserSettings.Instance.SetGettingStartedEnabled(enabled);
        await InitializationAsync();
    }
}
