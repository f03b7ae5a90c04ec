/*
 * Shows Sytavan-programme lessons through the shared lesson base class, with items supplied by
 * SytavanActivitiesPagingSource.
 */
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Paging;
using System.Threading.Tasks;

namespace SyriDex.ViewModels.Activities;

/// <summary>
/// Lesson list for the Sytavan programme type, paged through SytavanActivitiesPagingSource.
/// </summary>
public class SytavanActivitiesViewModel : BaseLessonViewModel
{
    protected override ProgramRequestType LessonProgramRequestType => ProgramRequestType.Sytavan;

    public SytavanActivitiesViewModel() : base(new SytavanActivitiesPagingSource())
    {
    }

    /// <summary>
    /// Deletes every stored Sytavan lesson first and then reloads the paged items, awaiting the two
    /// steps in that order.
    /// </summary>
    public override async Task Refresh()
    {
        await SytavanEduRepository.Instance.Activities.DeleteAllSytavanLessonsAsync();
        await LessonItems.RefreshAsync();
    }
}
