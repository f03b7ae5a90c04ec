/*
 * Pages programs for one classcode, normally served from the local repository. When the local page
 * falls short, it fetches the API page named by the stored next-page link, stores those items and
 * re-reads the same local page. After UpdateDataQuery has set a query, the repository is bypassed
 * and pages come straight from the API, with the next link tracked in the shared page token. Every
 * result is wrapped as MyProgramItem.
 */
using CommunityToolkit.WinUI;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Models;
using SyriDex.Models;
using Sytavan.Edu.Repository.Sql;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.WinUI.Connectivity;

namespace SyriDex.Paging;

/// <summary>
/// Provides classcode classmates programs and handles API calls.
/// </summary>
public class ClasscodeClassmatesPagingSource : BasePagingSource<IContentItem>
{
    private string _classcode;
    /// <summary>
    /// Fixed query with the CLASSMATES data type and an empty manipulation, used for both local
    /// reads and API calls on the unfiltered path.
    /// </summary>
    private DataQuery _defaultQuery = new()
    {
        DataType = DataManipulationType.CLASSMATES,
        DataManipulation = new(),
    };
    public ClasscodeClassmatesPagingSource(string classcode)
    {
        _classcode = classcode;
    }

    public async override Task<IEnumerable<IContentItem>> GetPagedItemsAsync(int pageIndex, int pageSize, CancellationToken cancellationToken = default)
    {
        Logger.Instance.Debug($"ClassmatesProgramsPagingSource pageIndex: {pageIndex}");
        if (_searchAndFilterDataQuery != null)
        {
            return await SearchAndFilter(pageIndex);
        }

        // query from local database
        var pageableResponse = await SytavanEduRepository.Instance.Programs.GetProgramsByTypeAsync(_defaultQuery, ProgramRequestType.ClassmatesPrograms, pageIndex, pageSize);
        
        // A null local response counts as zero items with no next page, so an empty page 0 still
        // triggers a fetch when online.
        if (ShouldLoadMore(pageableResponse?.Count ?? 0, pageableResponse?.NextPage, pageSize, pageIndex))
        {
            // The API page number comes from the stored next-page link rather than pageIndex, so
            // local and remote paging can differ. For an empty first page with no link it is 0.
            int apiPageIndex = GetPageNumber(pageableResponse.NextPage);
            Logger.Instance.Debug($"ClassmatesProgramsPagingSource API pageIndex: {apiPageIndex}");
            PageableResponse<EduProgram> response = await _dataService.GetClassmatesProgramsAsync(_classcode, apiPageIndex, _defaultQuery);
            if ((response?.Count ?? 0) > 0)
            {
                foreach (var program in response.Items)
                {
                    // Tagging each program with this request type lets the later read by type
                    // return them.
                    program.ProgramRequestType = ProgramRequestType.ClassmatesPrograms;
                }

                // Stores the API's next and previous page links alongside the items under the
                // CLASSMATES data type.
                await SytavanEduRepository.Instance.Programs.UpsertAsync(response.Items.ToList(), new()
                {
                    DataType = DataManipulationType.CLASSMATES,
                    NextPage = response.NextPage,
                    PreviousPage = response.PreviousPage,
                    Updated = DateTimeOffset.Now
                });

                // Re-reading the same local page makes the result come from the repository, now
                // including the stored items; an empty API response leaves the first read as the
                // result.
                pageableResponse = await SytavanEduRepository.Instance.Programs.GetProgramsByTypeAsync(_defaultQuery, ProgramRequestType.ClassmatesPrograms, pageIndex, pageSize);
            }
        }

        return pageableResponse.Items.ToList<EduProgram>().Select(program => new MyProgramItem { ProgramData = program }).ToList();
    }

    private async Task<IEnumerable<MyProgramItem>> SearchAndFilter(int pageIndex)
    {
        Logger.Instance.Debug($"ClassmatesProgramsPagingSource SearchAndFilter: {pageIndex}");
        // Page 0 always queries the API; later pages do so only if the previous filtered response
        // left a next-page link.
        if (pageIndex == 0 || !string.IsNullOrEmpty(_searchAndFilterPageToken.NextPage))
        {
            if (IsInternetAvailable())
            {
                // API pages are 1-based here, so pageIndex 0 requests page 1.
                var response = await _dataService.GetClassmatesProgramsAsync(_classcode, pageIndex + 1, _searchAndFilterDataQuery);
                if ((response?.Count ?? 0) > 0)
                {
                    // The token is replaced only on a non-empty response; an empty one keeps the
                    // previous token.
                    _searchAndFilterPageToken = new()
                    {
                        DataType = DataManipulationType.CLASSMATES,
                        NextPage = response.NextPage,
                        PreviousPage = response.PreviousPage,
                        Updated = DateTimeOffset.Now,
                    };

                    return response.Items.Select(program => new MyProgramItem { ProgramData = program }).ToList();
                }
            }
        }
        // Being offline, having no further pages or getting an empty response all yield an empty
        // page.
        return new List<MyProgramItem>();
    }
}
