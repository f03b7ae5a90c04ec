/*
 * Builds pages of teachers' programs for one class code, reading from the local repository first
 * and asking the web service for more when a page looks incomplete. Fetched programs are tagged
 * FromClasscode, upserted with a TEACHERS paging token and reloaded, so the default list is always
 * read back from local storage. An active search or filter query bypasses the repository and
 * returns service results directly.
 */
using CommunityToolkit.WinUI;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Models;

namespace SyriDex.Paging;

public class ClasscodeTeachersPagingSource : BasePagingSource<IContentItem>
{
    /// <summary>
    /// Query used when no search or filter is active; its TEACHERS type also labels the paging
    /// token saved with each upsert.
    /// </summary>
    private DataQuery _defaultQuery = new DataQuery
    {
        DataType = DataManipulationType.TEACHERS,
        DataManipulation = new DataManipulation()
    };

    /// <summary>
    /// Class code set once by the constructor and passed to every service request.
    /// </summary>
    private string _classcode;

    public ClasscodeTeachersPagingSource(string classcode)
    {
        _classcode = classcode;
    }

    /// <summary>
    /// Cached pages are used only when no search or filter query is set.
    /// </summary>
    public override async Task<IEnumerable<IContentItem>> GetPagedItemsAsync(int pageIndex, int pageSize, CancellationToken cancellationToken = default)
    {
        Logger.Instance.Debug($"TeachersProgramsPagingSource pageIndex: {pageIndex}");

        if (_searchAndFilterDataQuery != null)
        {
            return await SearchAndFilter(pageIndex);
        }

        // First load from local database
        var response = await SytavanEduRepository.Instance.Programs.GetProgramsByTypeAsync(_defaultQuery,
                        ProgramRequestType.FromClasscode, pageIndex, pageSize);
        // Unlike the user's own program list, every cached item counts here, whatever its sync
        // state.
        int loadedDataCount = response?.Count ?? 0;
        var nextLink = response?.NextPage;

        if (ShouldLoadMore(loadedDataCount, nextLink, pageSize, pageIndex))
        {
            var nextPageIndex = GetPageNumber(response.NextPage);
            Logger.Instance.Debug($"TeachersProgramsPagingSource API pageIndex: {nextPageIndex}");
            // The service page number comes from the stored NextPage link, not from pageIndex.
            var loadFromApiResponse = await _dataService.GetTeachersProgramsAsync(_classcode, nextPageIndex, _defaultQuery);

            if ((loadFromApiResponse?.Count ?? 0) > 0)
            {
                foreach (var item in loadFromApiResponse.Items)
                {
                    // Tagged FromClasscode so that the reload, which asks for FromClasscode
                    // programs, returns them.
                    item.ProgramRequestType = ProgramRequestType.FromClasscode;
                }

                await SytavanEduRepository.Instance.Programs.UpsertAsync(loadFromApiResponse.Items.ToList(),
                    new DataPagingToken
                    {
                        DataType = DataManipulationType.TEACHERS,
                        NextPage = loadFromApiResponse.NextPage,
                        PreviousPage = loadFromApiResponse.PreviousPage,
                        Updated = DateTimeOffset.Now
                    });

                // Reload from local database
                response = await SytavanEduRepository.Instance.Programs.GetProgramsByTypeAsync(_defaultQuery,
                    ProgramRequestType.FromClasscode, pageIndex, pageSize);
            }
        }

        // No 'Create program' entry is added, so a page holds at most what the repository returns.
        return response.Items.Select(program => new MyProgramItem
        {
            ProgramData = program
        }).ToList();
    }

    private async Task<IEnumerable<MyProgramItem>> SearchAndFilter(int pageIndex)
    {
        Logger.Instance.Debug($"TeachersProgramsPagingSource SearchAndFilter: {pageIndex}");

        // Page 0 always queries; later pages query only while the saved token still has a NextPage
        // link.
        if (pageIndex == 0 || !string.IsNullOrEmpty(_searchAndFilterPageToken.NextPage))
        {
            if (IsInternetAvailable())
            {
                // Service pages are one-based, so list page 0 asks for service page 1.
                var loadFromApiResponse = await _dataService.GetTeachersProgramsAsync(_classcode, pageIndex + 1, _searchAndFilterDataQuery);

                if ((loadFromApiResponse?.Count ?? 0) > 0)
                {
                    // Replaced only on a non-empty reply; an empty one leaves the previous token
                    // in place.
                    _searchAndFilterPageToken = new DataPagingToken
                    {
                        DataType = DataManipulationType.TEACHERS,
                        NextPage = loadFromApiResponse.NextPage,
                        PreviousPage = loadFromApiResponse.PreviousPage,
                        Updated = DateTimeOffset.Now
                    };

                    return loadFromApiResponse.Items.Select(program => new MyProgramItem
                    {
                        ProgramData = program,
                    }).ToList();
                }
            }
        }

        // Offline, past the last page, or with an empty reply, an empty page is returned.
        return new List<MyProgramItem>();
    }
}
