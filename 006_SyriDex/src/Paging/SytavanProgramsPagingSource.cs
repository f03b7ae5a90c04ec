/*
 * Supplies pages of program items for display from two routes. With no search/filter query set, it
 * reads the page from the local repository. When ShouldLoadMore asks for more, it fetches an API
 * page numbered from the stored next-page token, marks those programs as DRIVE, upserts them with
 * a new paging token, and rereads the same local page. With a search/filter query set, pages come
 * straight from the API. Only the in-memory search page token changes on that route, and the
 * database is not written.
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

public class SytavanProgramsPagingSource : BasePagingSource<IContentItem>
{
    /// <summary>
    /// Query for the unfiltered route: the programs data type with an empty DataManipulation.
    /// </summary>
    private DataQuery _defaultQuery = new DataQuery()
    {
        DataType = DataManipulationType.SYTAVAN_PROGRAMS,
        DataManipulation = new DataManipulation()
    };

    public override async Task<IEnumerable<IContentItem>> GetPagedItemsAsync(int pageIndex, int pageSize, CancellationToken cancellationToken = default(CancellationToken))
    {
        Logger.Instance.Debug($"SytavanProgramsPagingSource pageIndex: {pageIndex}");

        // A non-null search/filter query sends every page request down the API-only route, so the
        // local database is not read.
        if (_searchAndFilterDataQuery != null)
        {
            return await SearchAndFilter(pageIndex);
        }

        PageableResponse<EduProgram> pageableResponseLocal = await SytavanEduRepository.Instance.Programs.GetSytavanProgramsAsync(_defaultQuery, pageIndex, pageSize);
        // A null local response is passed on as zero items with no next-page token.
        if (ShouldLoadMore(pageableResponseLocal?.Count ?? 0, pageableResponseLocal?.NextPage, pageSize, pageIndex))
        {
            // The API page number is taken from the local next-page token, not from pageIndex.
            int page = GetPageNumber(pageableResponseLocal.NextPage);
            Logger.Instance.Debug($"SytavanProgramsPagingSource API pageIndex: {page}");
            PageableResponse<EduProgram>? pageableResponseApi = await _dataService.GetSytavanProgramsAsync(page, _defaultQuery);

            // Only a non-empty API page is saved; otherwise the local page read above is returned
            // unchanged.
            if ((pageableResponseApi?.Count ?? 0) > 0)
            {
                // set program request type to DRIVE
                foreach (var itemData in pageableResponseApi.Items)
                {
                    itemData.ProgramRequestType = ProgramRequestType.DRIVE;
                }

                // SAVE TO DATABASE

                // update DB with new items
                await SytavanEduRepository.Instance.Programs.UpsertAsync(pageableResponseApi.Items.ToList(), new DataPagingToken()
                {
                    DataType = DataManipulationType.SYTAVAN_PROGRAMS,
                    NextPage = pageableResponseApi.NextPage,
                    PreviousPage = pageableResponseApi.PreviousPage,
                    Updated = DateTimeOffset.Now
                });

                // Rereading with the same pageIndex and pageSize returns the page from the
                // database, now including the upserted rows, in the local query's order.
                pageableResponseLocal = await SytavanEduRepository.Instance.Programs.GetSytavanProgramsAsync(_defaultQuery, pageIndex, pageSize);
            }
        }

        return pageableResponseLocal.Items.Select(program => new SytavanProgramItem { ProgramData = program });
    }

    #region Filtered/Searched

    private async Task<IEnumerable<SytavanProgramItem>> SearchAndFilter(int pageIndex)
    {
        Logger.Instance.Debug($"SytavanProgramsPagingSource SearchAndFilter: {pageIndex}");

        // Page 0 always goes to the API; later pages go only while the last API response left a
        // next-page token.
        if (pageIndex == 0 || !string.IsNullOrEmpty(_searchAndFilterPageToken.NextPage))
        {
            if (IsInternetAvailable())
            {
                // get next page from API
                PageableResponse<EduProgram>? pageableResponseApi = await _dataService.GetSytavanProgramsAsync(pageIndex + 1, _searchAndFilterDataQuery);

                if ((pageableResponseApi?.Count ?? 0) > 0)
                {
                    // set program request type to DRIVE
                    foreach (var itemData in pageableResponseApi.Items)
                    {
                        itemData.ProgramRequestType = ProgramRequestType.DRIVE;
                    }

                    // set search/filter pagetoken
                    _searchAndFilterPageToken = new DataPagingToken()
                    {
                        DataType = DataManipulationType.SYTAVAN_PROGRAMS,
                        NextPage = pageableResponseApi.NextPage,
                        PreviousPage = pageableResponseApi.PreviousPage,
                        Updated = DateTimeOffset.Now
                    };

                    return pageableResponseApi.Items.Select(program => new SytavanProgramItem { ProgramData = program });
                }
            }
        }

        // Being offline, having no further token, or getting an empty API page all yield an empty
        // list.
        return new List<SytavanProgramItem>();
    }

    #endregion
}
