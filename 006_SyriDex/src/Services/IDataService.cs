/*
 * Declares the data operations the view models call. These cover syncing and storing programs,
 * paged queries of programs and workbook challenges by page number and DataQuery, lesson data, and
 * the catalogs of standards, theme tags and activity options. Every paged query returns a
 * PageableResponse.
 */
using CommunityToolkit.Common.Collections;
using CommunityToolkit.WinUI;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using SyriDex.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyriDex.Services
{
    public interface IDataService
    {
        /// <summary>
        /// Program cards are loaded page by page through an IIncrementalSource instead of all at
        /// once.
        /// </summary>
        IncrementalLoadingCollection<IIncrementalSource<IContentItem>, IContentItem> ProgramItems { get; set; }
        Task<bool> SyncProgramChangesAsync(bool updateProgramItems);
        Task SafeDeleteProgramsAsync(ProgramRequestType programRequestType);
        Task<EduProgram> UpdateProgramAsync(EduProgram program);
        /// <summary>
        /// Stores a program file. The UpdateProgramResponse reports success, the saved program,
        /// whether it is new and whether it was attached to an activity.
        /// </summary>
        Task<UpdateProgramResponse> UpdateProgramFileAsync(EduProgramFile programFile, bool isFromOtherSource);
        Task<ServerResponse<EduProgramFlagResponse>> FlagProgram(string programCwistId);
        Task<string> GetUniqueProgramName(string programName, string excludeID);
        Task<HomeFeedResponse> GetHomeFeed();
        Task UpdateUserLessons();
        bool ShouldUpdateFromPlatform();
        Task<EduLessonDetail> GetEduLessonDetail(IContentItem contentItem, ProgramRequestType programRequestType);
        /// <summary>
        /// The classmates and teacher queries also take a class code; the other paged queries take
        /// only a page and a query.
        /// </summary>
        Task<PageableResponse<EduProgram>> GetClassmatesProgramsAsync(string classcode, int pageNumber, DataQuery defaultQuery);
        Task<PageableResponse<EduProgram>> GetMyClasscodeProgramsAsync(int pageIndex, DataQuery searchAndFilterDataQuery);
        Task<PageableResponse<EduProgram>> GetTeachersProgramsAsync(string classcode, int pageNumber, DataQuery defaultQuery);
        Task<PageableResponse<EduProgram>> GetMyProgramsAsync(int pageNumber, DataQuery defaultQuery);
        Task<PageableResponse<EduProgram>> GetSytavanProgramsAsync(int pageNumber, DataQuery defaultQuery);
        Task<PageableResponse<EduChallenge>> GetMyWorkbookAsync(int pageNumber, DataQuery defaultQuery);
        Task<ServerResponse<List<EduSchoolStandard>>> GetEduStandards();
        Task<ServerResponse<List<EduThemeTag>>> GetEduThemeTags();
        Task<ServerResponse<EduActivityOptions>> GetEduActivityOptions();
    }
}
