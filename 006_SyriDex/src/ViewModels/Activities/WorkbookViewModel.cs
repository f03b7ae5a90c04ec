/*
 * Shows workbook lessons through the shared lesson base class, with items supplied by
 * WorkbookPagingSource.
 */
using CommunityToolkit.WinUI;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Paging;
using System.Threading.Tasks;

namespace SyriDex.ViewModels.Activities;

public class WorkbookViewModel : BaseLessonViewModel
{
    protected override ProgramRequestType LessonProgramRequestType => ProgramRequestType.Workbook;

    public WorkbookViewModel() : base(new WorkbookPagingSource())
    {
    }

    /// <summary>
    /// First copies the current sign-in state into IsAuthenticated on the UI thread. It then
    /// deletes the stored workbook and reloads the paged items, awaiting each step in that order.
    /// </summary>
    public override async Task Refresh()
    {
        await _dispatcherQueue.EnqueueAsync(() =>
        {
            IsAuthenticated = AccountManager.Instance.IsAuthenticated;
        });
        await SytavanEduRepository.Instance.Activities.DeleteWorkbookAsync();
        await LessonItems.RefreshAsync();
    }
}
