/*
 * Builds pages of the user's programs for a paged list, reading from the local repository first
 * and falling back to the web service when a page looks incomplete. In the default path, programs
 * fetched from the service are tagged, upserted with a paging token and read back from the
 * repository, so the list is always served from local storage. When a search or filter query is
 * set, results come straight from the service and are not stored. Page 0 also starts with a
 * 'Create program' entry.
 */
using CommunityToolkit.WinUI;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Models;

namespace SyriDex.Paging;

public class ClasscodeProgramsPagingSource : BasePagingSource<IContentItem>
{
    /// <summary>
    /// Query used when no search or filter is active; its type, MY_PROGRAMS, also labels the paging
    /// token saved with each upsert.
    /// </summary>
    private DataQuery _defaultQuery = new DataQuery
    {
        DataType = DataManipulationType.MY_PROGRAMS,
        DataManipulation = new DataManipulation()
    };

    /// <summary>
    /// The search and filter path takes over whenever a search query is set, so the cached pages
    /// below are only used for the unfiltered list.
    /// </summary>
    public override async Task<IEnumerable<IContentItem>> GetPagedItemsAsync(int pageIndex, int pageSize, CancellationToken cancellationToken = default)
    {
        Logger.Instance.Debug($"MyClasscodeProgramsPagingSource pageIndex: {pageIndex}");

        if (_searchAndFilterDataQuery != null)
        {
            return await SearchAndFilter(pageIndex);
        }

        // First load from local database
        var response = await SytavanEduRepository.Instance.Programs.GetProgramsByTypeAsync(_defaultQuery, ProgramRequestType.FromCloud, pageIndex, pageSize);
        // Only items whose SyncState is Synced count as loaded, so a page full of unsynced local
        // items can still trigger a fetch from the service.
        int loadedDataCount = response == null ? 0 : response.Items.Where(item => item.SyncState == SyncState.Synced).Count();
        var nextLink = response?.NextPage;

        if (ShouldLoadMore(loadedDataCount, nextLink, pageSize, pageIndex))
        {
            // The service page to ask for comes from the NextPage link stored with the cached
            // data, not from pageIndex.
            var nextPageIndex = GetPageNumber(response.NextPage);
            Logger.Instance.Debug($"MyClasscodeProgramsPagingSource API pageIndex: {nextPageIndex}");
            var loadFromApiResponse = await _dataService.GetMyClasscodeProgramsAsync(nextPageIndex, _defaultQuery);

            if ((loadFromApiResponse?.Count ?? 0) > 0)
            {
                foreach (var item in loadFromApiResponse.Items)
                {
                    // Tagged FromCloud so that the reload below, which asks the repository for
                    // FromCloud programs, returns them.
                    item.ProgramRequestType = ProgramRequestType.FromCloud;
                }

                // The token saved with the items keeps the service's NextPage, which a later call
                // reads back through response.NextPage to choose the next service page.
                await SytavanEduRepository.Instance.Programs.UpsertAsync(loadFromApiResponse.Items.ToList(),
                    new DataPagingToken
                    {
                        DataType = DataManipulationType.MY_PROGRAMS,
                        NextPage = loadFromApiResponse.NextPage,
                        PreviousPage = loadFromApiResponse.PreviousPage,
                        Updated = DateTimeOffset.Now
                    });

                // Reload from local database
                response = await SytavanEduRepository.Instance.Programs.GetProgramsByTypeAsync(_defaultQuery,
                    ProgramRequestType.FromCloud, pageIndex, pageSize);
            }
        }

        // Programs from the default list are marked shareable; search results and the create entry
        // are not.
        var dataList = response.Items.Select(program => new ClasscodeProgramItem
        {
            ProgramData = program,
            ShareAllowed = true
        }).ToList();

        // Add 'Create program' item
        if (pageIndex == 0)
        {
            var title = "create_program".GetLocalized("Resources");
            // Inserted ahead of the programs, so page 0 can hold up to pageSize + 1 entries.
            dataList.Insert(0, new ClasscodeProgramItem
            {
                Title = title,
                ImageUrl = "../Images/ic_plus_sign.svg",
                ShareAllowed = false
            });
        }

        return dataList;
    }

    /// <summary>
    /// Reads one page of search or filter results from the service only, without touching the local
    /// repository.
    /// </summary>
    private async Task<IEnumerable<ClasscodeProgramItem>> SearchAndFilter(int pageIndex)
    {
        Logger.Instance.Debug($"MyClasscodeProgramsPagingSource SearchAndFilter: {pageIndex}");

        // Page 0 always queries; later pages query only while the last saved token still has a
        // NextPage link.
        if (pageIndex == 0 || !string.IsNullOrEmpty(_searchAndFilterPageToken.NextPage))
        {
            if (IsInternetAvailable())
            {
                // Service pages are one-based here, so list page 0 asks for service page 1.
                var loadFromApiResponse = await _dataService.GetMyClasscodeProgramsAsync(pageIndex + 1, _searchAndFilterDataQuery);

                if ((loadFromApiResponse?.Count ?? 0) > 0)
                {
                    // The token is replaced only when the response has items, so an empty reply
                    // leaves the previous NextPage in place.
                    _searchAndFilterPageToken = new DataPagingToken
                    {
                        DataType = DataManipulationType.MY_PROGRAMS,
                        NextPage = loadFromApiResponse.NextPage,
                        PreviousPage = loadFromApiResponse.PreviousPage,
                        Updated = DateTimeOffset.Now
                    };

                    var dataList = loadFromApiResponse.Items.Select(program => new ClasscodeProgramItem
                    {
                        ProgramData = program,
                        ShareAllowed = false
                    }).ToList();

                    // Add 'Create program' item
                    if (pageIndex == 0)
                    {
                        var title = "create_program".GetLocalized("Resources");
                        dataList.Insert(0, new ClasscodeProgramItem
                        {
                            Title = title,
                            ImageUrl = "../Images/ic_plus_sign.svg",
                            ShareAllowed = false
                        });
                    }

                    return dataList;
                }
            }
        }

        // Offline, past the last page, or with an empty reply, the page is empty, which leaves out
        // the create entry too.
        return new List<ClasscodeProgramItem>();
    }
}
