/*
 * Supplies pages of workbook challenges for display. It follows the same local-first pattern: read
 * the page from the repository, top it up from the API when ShouldLoadMore asks, upsert, and
 * reread. A search/filter query switches to API-only pages tracked by an in-memory token. Both
 * routes convert each EduChallenge in GetChallengesFromResponse. That method looks up the attached
 * program among USER-type programs in the database. When the stored file is missing, it downloads
 * the file from the program's URL and saves it. An EditorProgram is attached only when a file ends
 * up available.
 */
using Microsoft.Extensions.Logging;
using SyriDex.Models;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;
using System.Linq;

namespace SyriDex.Paging;

public class WorkbookPagingSource : BasePagingSource<IContentItem>
{
    /// <summary>
    /// The unfiltered route orders workbook entries by updated date.
    /// </summary>
    private DataQuery _defaultQuery = new DataQuery()
    {
        DataType = DataManipulationType.WORKBOOK,
        DataManipulation = new DataManipulation()
        {
            OrderBy = SortByType.ByUpdatedDate
        }
    };

    public override async Task<IEnumerable<IContentItem>> GetPagedItemsAsync(int pageIndex, int pageSize, CancellationToken cancellationToken = default(CancellationToken))
    {
        Logger.Instance.Debug($"WorkbookPagingSource pageIndex: {pageIndex}");

        if (_searchAndFilterDataQuery != null)
        {
            return await SearchAndFilter(pageIndex);
        }

        PageableResponse<EduChallenge> pageableResponseLocal = await SytavanEduRepository.Instance.Activities.GetMyWorkbookAsync(_defaultQuery, pageIndex, pageSize);

        // A null local response is passed on as zero items with no next-page token; the API page
        // number comes from the local next-page token.
        if (ShouldLoadMore(pageableResponseLocal?.Count ?? 0, pageableResponseLocal?.NextPage, pageSize, pageIndex))
        {
            int page = GetPageNumber(pageableResponseLocal.NextPage);
            Logger.Instance.Debug($"WorkbookPagingSource API pageIndex: {page}");
            PageableResponse<EduChallenge>? pageableResponseApi = await _dataService.GetMyWorkbookAsync(page, _defaultQuery);

            // Unlike the programs source, fetched challenges are saved without changing any
            // request type.
            if ((pageableResponseApi?.Count ?? 0) > 0)
            {
                // UPDATE DATABASE

                // update DB with new items
                await SytavanEduRepository.Instance.Activities.UpsertAsync(pageableResponseApi.Items.ToList(), new DataPagingToken()
                {
                    DataType = DataManipulationType.WORKBOOK,
                    NextPage = pageableResponseApi.NextPage,
                    PreviousPage = pageableResponseApi.PreviousPage,
                    Updated = DateTimeOffset.Now
                });

                // reset the page
                pageableResponseLocal = await SytavanEduRepository.Instance.Activities.GetMyWorkbookAsync(_defaultQuery, pageIndex, pageSize);
            }
        }

        // Conversion can make a database lookup and a network download for each challenge that has
        // an attached program.
        return await GetChallengesFromResponse(pageableResponseLocal);
    }

    #region Filtered/Searched

    private async Task<IEnumerable<Challenge>> SearchAndFilter(int pageIndex)
    {
        Logger.Instance.Debug($"WorkbookPagingSource SearchAndFilter: {pageIndex}");

        // Page 0 always goes to the API; later pages go only while the last API response left a
        // next-page token.
        if (pageIndex == 0 || !string.IsNullOrEmpty(_searchAndFilterPageToken.NextPage))
        {
            if (IsInternetAvailable())
            {
                // get next page from API
                PageableResponse<EduChallenge>? pageableResponseApi = await _dataService.GetMyWorkbookAsync(pageIndex + 1, _searchAndFilterDataQuery);

                // The API page is pageIndex + 1, and the token kept here gates the next call.
                if ((pageableResponseApi?.Count ?? 0) > 0)
                {
                    // set search/filter pagetoken
                    _searchAndFilterPageToken = new DataPagingToken()
                    {
                        DataType = DataManipulationType.WORKBOOK,
                        NextPage = pageableResponseApi.NextPage,
                        PreviousPage = pageableResponseApi.PreviousPage,
                        Updated = DateTimeOffset.Now
                    };

                    // Search results are not stored, but any program file downloaded during
                    // conversion is still upserted into the database.
                    return await GetChallengesFromResponse(pageableResponseApi);
                }
            }
        }

        // Being offline, having no further token, or getting an empty API page all yield an empty
        // list.
        return new List<Challenge>();
    }

    #endregion

    /// <summary>
    /// Builds one Challenge per item in order, attaching a user program only when its file can be
    /// found locally or downloaded.
    /// </summary>
    private async Task<List<Challenge>> GetChallengesFromResponse(PageableResponse<EduChallenge> response)
    {
        List<Challenge> challenges = new();
        
        // Null Items gives an empty list rather than an exception.
        if (response.Items != null)
        {
            foreach (EduChallenge challenge in response.Items)
            {
                EditorProgram? editorProgram = null;
                // Challenges without an attached program identifier get a null Program.
                if (!string.IsNullOrEmpty(challenge.AttachedProgramIdentifier))
                {
                    // get program from db
                    var program = await SytavanEduRepository.Instance.Programs.GetByRequestTypeAndCwistIdAsync(ProgramRequestType.USER, challenge.AttachedProgramIdentifier);
                    // This branch covers both a program missing from the database and one stored
                    // without a file; a download is tried only when a URL is present.
                    if (program?.ProgramFile == null)
                    {
                        if (!string.IsNullOrEmpty(program?.ProgramUrl))
                        {
                            // get program file from cloud and update database
                            var programFile = await SytavanEduApiService.Instance.Programs.GetProgramFile(program.ProgramUrl);
                            // A null download leaves the stored program unchanged, so no
                            // EditorProgram is built for this challenge.
                            if (programFile != null)
                            {
                                program.ProgramFile = programFile;
                                // The upsert result replaces the local copy, and its ProgramFile
                                // is what the check below sees.
                                program = await SytavanEduRepository.Instance.Programs.UpsertAsync(program);
                            }
                        }
                    }

                    // For example, a program found with a URL but no file, whose download
                    // succeeds, gets a USER_PROGRAM editor program here.
                    if (program?.ProgramFile != null)
                    {
                        editorProgram = new EditorProgram
                        {
                            ProgramType = EditorProgramType.USER_PROGRAM,
                            ProgramFile = new EditorProgramFile(program.ProgramFile)
                        };
                    }
                }

                Challenge item = new Challenge(challenge) { Program = editorProgram };
                challenges.Add(item);

                editorProgram = null;
            }
        }

        return challenges;
    }
}
