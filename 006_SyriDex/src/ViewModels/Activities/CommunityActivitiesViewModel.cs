/*
 * Lesson list for community activities, paged from CommunityActivitiesPagingSource. Its Refresh
 * deletes all stored community lessons before reloading the collection.
 */
using System.Threading.Tasks;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Paging;

namespace SyriDex.ViewModels.Activities;

public class CommunityActivitiesViewModel : BaseLessonViewModel
{
    /// <summary>
    /// The request type is given as the raw enum value 4.
    /// </summary>
    protected override ProgramRequestType LessonProgramRequestType => (ProgramRequestType)4;

    public CommunityActivitiesViewModel()
        : base(new CommunityActivitiesPagingSource())
    {
    }

    public override async Task Refresh()
    {
        await SytavanEduRepository.Instance.Activities.DeleteAllCommunityLessons();
        await LessonItems.RefreshAsync();
    }
}
