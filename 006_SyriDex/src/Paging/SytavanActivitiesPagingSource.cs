/*
 * Serves pages of Sytavan lessons, reading them from the local SQL repository and refilling that
 * store from the web API when ShouldLoadMore calls for it. Without a search or filter query, a
 * local page is read with the default query; if more are needed, the page number from the stored
 * next-page token is fetched from the API, upserted with a fresh paging token, and the local page
 * is read again. With a search or filter query, each page comes straight from the API and only its
 * paging token is kept. Items are wrapped as SytavanLesson.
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

public class SytavanActivitiesPagingSource : BasePagingSource<IContentItem>
{
    /// <summary>
    /// The SYTAVAN_LESSONS query serves both the local reads and the API request, so local and
    /// remote results are filtered alike.
    /// </summary>
    private DataQuery _defaultQuery = new DataQuery
    {
        DataType = DataManipulationType.SYTAVAN_LESSONS,
        DataManipulation = new DataManipulation()
    };

    public override async Task<IEnumerable<IContentItem>> GetPagedItemsAsync(int pageIndex, int pageSize, CancellationToken cancellationToken = new())
    {
        Logger.Instance.Debug($"SytavanActivitiesPagingSource pageIndex: {pageIndex}");
        if (_searchAndFilterDataQuery != null)
        {
            return await SearchAndFilter(pageIndex);
        }

        var response = await SytavanEduRepository.Instance.Activities.GetSytavanActivitiesAsync(_defaultQuery, pageIndex, pageSize);
        // A null response counts as zero items and no next page.
        if (ShouldLoadMore(response?.Count ?? 0, response?.NextPage, pageSize, pageIndex))
        {
            var newPageIndex = GetPageNumber(response.NextPage);
            Logger.Instance.Debug($"SytavanActivitiesPagingSource API pageIndex: {newPageIndex}");
            
            var apiResponse = await SytavanEduApiService.Instance.Activities.GetSytavanActivitiesAsync(newPageIndex, _defaultQuery);
            if (apiResponse?.Count > 0)
            {
                await SytavanEduRepository.Instance.Activities.UpsertAsync(apiResponse.Items.ToList(), new DataPagingToken
                {
                    DataType = DataManipulationType.SYTAVAN_LESSONS,
                    NextPage = apiResponse.NextPage,
                    PreviousPage = apiResponse.PreviousPage,
                    Updated = DateTimeOffset.Now
                });
                // The page is read from the repository again so the newly stored lessons come back
                // with the local query and pageSize.
                response = await SytavanEduRepository.Instance.Activities.GetSytavanActivitiesAsync(_defaultQuery, pageIndex, pageSize);
            }
        }

        return response.Items.Select(lesson => new SytavanLesson(lesson));
    }

    private async Task<IEnumerable<SytavanLesson>> SearchAndFilter(int pageIndex)
    {
        Logger.Instance.Debug($"SytavanActivitiesPagingSource SearchAndFilter: {pageIndex}");
        // API pages start at one, so pageIndex 0 asks for page 1; beyond that a request goes out
        // only while the kept token has a NextPage and IsInternetAvailable is true.
        if ((pageIndex == 0 || !string.IsNullOrEmpty(_searchAndFilterPageToken.NextPage)) && IsInternetAvailable())
        {
            var response = await SytavanEduApiService.Instance.Activities.GetSytavanActivitiesAsync(pageIndex + 1, _searchAndFilterDataQuery);
            
            if (response?.Count > 0)
            {
                // Replaced only when the response has items, so an empty page keeps the earlier
                // token.
                _searchAndFilterPageToken = new DataPagingToken
                {
                    DataType = DataManipulationType.SYTAVAN_LESSONS,
                    NextPage = response.NextPage,
                    PreviousPage = response.PreviousPage,
                    Updated = DateTimeOffset.Now
                };
                
                return response.Items.Select(lesson => new SytavanLesson(lesson));
            }
        }

        // No connection, no next page, or an empty response all return an empty list.
        return new List<SytavanLesson>();
    }
}
