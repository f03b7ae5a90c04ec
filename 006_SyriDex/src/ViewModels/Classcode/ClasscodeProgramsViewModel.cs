/*
 * Program list of the user's own cloud programs, whose collection is also assigned to the data
 * service's ProgramItems. On construction it refreshes in the background, but only when the data
 * service reports that a platform update is due, and then records the refresh time. UpdateProgram
 * and ShareProgram bring single entries in line with a changed program without reloading the list.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.WinUI;
using LorveRix.Helpers;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;
using LorveRix.Extensions;
using SyriDex.Models;
using SyriDex.Paging;
using SyriDex.ViewModels.Programs;

namespace SyriDex.ViewModels.Classcode;

public class ClasscodeProgramsViewModel : BaseProgramsViewModel
{
    public override bool CanCallPlatform => base.CanCallPlatform && AccountManager.Instance.IsAuthenticated;

    public ClasscodeProgramsViewModel()
        : base(new ClasscodeProgramsPagingSource())
    {
        // Hands this view model's collection instance to the data service.
        _dataService.ProgramItems = ProgramItems;
        Task.Run(async delegate
        {
            await InitializationAsync();
        }).ContinueWith(delegate(Task t)
        {
            t.HandleContinue("ClasscodeProgramsViewModel.InitializationAsync error");
        });
    }

    private async Task InitializationAsync()
    {
        // When no platform update is due, both the startup refresh and the IsLoading changes are
        // skipped.
        if (!_dataService.ShouldUpdateFromPlatform())
        {
            return;
        }
        try
        {
            await _dispatcherQueue.EnqueueAsync(delegate
            {
                IsLoading = true;
            });
            await _dispatcherQueue.EnqueueAsync(async delegate
            {
                await Refresh();
            });
            // Stamped only after Refresh completes without throwing; on an exception the finally
            // block still clears IsLoading.
            LocalUserSettings.Instance.SetLastMyProgramsRefresh(DateTimeOffset.Now);
        }
        finally
        {
            await _dispatcherQueue.EnqueueAsync(delegate
            {
                IsLoading = false;
            });
        }
    }

    public override async Task Refresh()
    {
        await _dispatcherQueue.EnqueueAsync(async delegate
        {
            // Cached cloud programs are deleted before the collection reloads.
            await _dataService.SafeDeleteProgramsAsync(ProgramRequestType.FromCloud);
            await ProgramItems.RefreshAsync();
        });
    }

    public void UpdateProgram(EduProgram eduProgram)
    {
        // Matches by program id. Without a match, a new ProgramItem is appended at the end of the
        // list.
        IContentItem contentItem = ProgramItems.FirstOrDefault((IContentItem p) => (p.ProgramData?.Id ?? -1) == eduProgram.Id);
        if (contentItem != null)
        {
            int index = ProgramItems.IndexOf(contentItem);
            // Replaces the program data on the existing item in place.
            ProgramItems[index].ProgramData = eduProgram;
        }
        else
        {
            ProgramItems.Add(new ProgramItem
            {
                ProgramData = eduProgram
            });
        }
    }

    public async void ShareProgram(ContentItemEventArgs args)
    {
        if (args?.ContentItem?.ProgramData == null)
        {
            return;
        }
        // The share is saved through the repository before the list entry is touched.
        await SytavanEduRepository.Instance.Programs.ShareProgramAsync(args.ContentItem.ProgramData);
        IContentItem contentItem = ProgramItems.FirstOrDefault((IContentItem p) => (p.ProgramData?.Id ?? -1) == args.ContentItem.ProgramData.Id);
        if (contentItem != null)
        {
            int index = ProgramItems.IndexOf(contentItem);
            // Removing the item and reinserting it at the same index raises remove and add
            // notifications, so the view redraws it with the new sharing flags.
            ProgramItems.RemoveAt(index);
            contentItem.ProgramData.SharedWithClassmates = args.ContentItem.ProgramData.SharedWithClassmates;
            contentItem.ProgramData.SharedWithTeacher = args.ContentItem.ProgramData.SharedWithTeacher;
            ProgramItems.Insert(index, contentItem);
        }
    }
}
