/*
 * Serves pages of community lessons to a paged list, reading them from the local SQL repository
 * and topping that store up from the web API. With no search or filter query set, each page is
 * read locally with the default query; if ShouldLoadMore accepts the local count and next-page
 * token, the page number taken from that token is fetched from the API, upserted along with a new
 * paging token, and the same local page is read again. With a search or filter query set, results
 * come straight from the API and only their paging token is kept. Each item is wrapped as a
 * CommunityLesson.
 */
using CommunityToolkit.WinUI;
using Microsoft.Extensions.DependencyInjection;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Models;
using Windows.Networking.Connectivity;

namespace SyriDex.Paging;

public class CommunityActivitiesPagingSource : BasePagingSource<IContentItem>
{
    /// <summary>
    /// The same COMMUNITY_LESSONS query is used for the local reads and the API top-up, so both
    /// sides filter alike.
    /// </summary>
    private DataQuery _defaultQuery = new DataQuery
    {
        DataType = DataManipulationType.COMMUNITY_LESSONS,
        DataManipulation = new DataManipulation()
    };

    public override async Task<IEnumerable<IContentItem>> GetPagedItemsAsync(int pageIndex, int pageSize, CancellationToken cancellationToken = new())
    {
        Logger.Instance.Debug($"CommunityActivitiesPagingSource pageIndex: {pageIndex}");
        if (_searchAndFilterDataQuery != null)
        {
            return await SearchAndFilter(pageIndex);
        }

        var response = await SytavanEduRepository.Instance.Activities.GetCommunityActivitiesAsync(_defaultQuery, pageIndex, pageSize);
        // A missing response counts as zero items and a null next page.
        if (ShouldLoadMore(response?.Count ?? 0, response?.NextPage, pageSize, pageIndex))
        {
            var newPageIndex = GetPageNumber(response.NextPage);
            Logger.Instance.Debug($"CommunityActivitiesPagingSource API pageIndex: {newPageIndex}");

            var apiResponse = await SytavanEduApiService.Instance.Activities.GetCommunityActivitiesAsync(newPageIndex, _defaultQuery);
            if (apiResponse?.Count > 0)
            {
                // The stored token's NextPage is what the next GetPageNumber call reads on a later
                // page.
                await SytavanEduRepository.Instance.Activities.UpsertAsync(apiResponse.Items.ToList(),
                    new DataPagingToken
                    {
                        DataType = DataManipulationType.COMMUNITY_LESSONS,
                        NextPage = apiResponse.NextPage,
                        PreviousPage = apiResponse.PreviousPage,
                        Updated = DateTimeOffset.Now
                    });
                // Reading the same pageIndex again, instead of returning apiResponse, keeps the
                // page cut by the local query and pageSize.
                response = await SytavanEduRepository.Instance.Activities.GetCommunityActivitiesAsync(_defaultQuery, pageIndex, pageSize);
            }
        }

        return response.Items.Select(lesson => new CommunityLesson(lesson));
    }

    private async Task<IEnumerable<CommunityLesson>> SearchAndFilter(int pageIndex)
    {
        Logger.Instance.Debug($"CommunityActivitiesPagingSource SearchAndFilter: {pageIndex}");
        // API pages start at one, so pageIndex 0 asks for page 1 and pageIndex 2 for page 3; after
        // the first page a request is made only while the kept token has a NextPage, and only when
        // IsInternetAvailable is true.
        if ((pageIndex == 0 || !string.IsNullOrEmpty(_searchAndFilterPageToken.NextPage)) && IsInternetAvailable())
        {
            var response = await SytavanEduApiService.Instance.Activities.GetCommunityActivitiesAsync(pageIndex + 1, _searchAndFilterDataQuery);

            if (response?.Count > 0)
            {
                // The token is replaced only on a non-empty response, so an empty page leaves the
                // earlier NextPage in place.
                _searchAndFilterPageToken = new DataPagingToken
                {
                    DataType = DataManipulationType.COMMUNITY_LESSONS,
                    NextPage = response.NextPage,
                    PreviousPage = response.PreviousPage,
                    Updated = DateTimeOffset.Now
                };
                return response.Items.Select(lesson => new CommunityLesson(lesson));
            }
        }

        return new List<CommunityLesson>();
    }
}
