/*
 * Supplies pages to an incremental collection: by default an empty page, plus helpers that
 * subclasses use to decide when a short local page should be topped up from the network and which
 * API page to request. Subclasses share the data service resolved from the app's service
 * container, along with the search-and-filter query and page token fields.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Common.Collections;
using CommunityToolkit.WinUI.Connectivity;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models.Filtering;
using SyriDex.Services;
using System.Web;

namespace SyriDex.Paging;

/// <summary>
/// Provides a base class for classes that provide data to an incremental collection.
/// </summary>
/// <typeparam name="T">Type of item.</typeparam>
public class BasePagingSource<T> : IIncrementalSource<T>
{
    protected SyriDex.Services.IDataService _dataService = (SyriDex.Services.IDataService)App.Current.Services.GetService(typeof(SyriDex.Services.IDataService));

    protected DataQuery? _searchAndFilterDataQuery = null;
    protected DataPagingToken _searchAndFilterPageToken = null;

    public virtual Task<IEnumerable<T>> GetPagedItemsAsync(int pageIndex, int pageSize, CancellationToken cancellationToken = default)
    {
        return Task.FromResult<IEnumerable<T>>(Array.Empty<T>());
    }

    /// <summary>
    /// Returns true only when the local page came back short and there is either a next-page link
    /// or this is a completely empty first page; connectivity then decides. Example: itemCount 5,
    /// pageSize 20, nextPage set gives IsInternetAvailable(); itemCount 20 always gives false.
    /// </summary>
    protected bool ShouldLoadMore(int itemCount, string? nextPage, int pageSize, int pageIndex)
    {
        if (itemCount < pageSize)
        {
            if (!string.IsNullOrEmpty(nextPage) || (pageIndex == 0 && itemCount == 0))
            {
                return IsInternetAvailable();
            }
        }
        return false;
    }

    /// <summary>
    /// Reads the "page" query parameter from the next-page link, so "…?page=3" gives 3; a missing
    /// or non-numeric value gives 0. new Uri requires an absolute URL and throws on anything else.
    /// </summary>
    protected int GetPageNumber(string? nextPage)
    {
        var page = 0;
        if (!string.IsNullOrEmpty(nextPage))
        {
            if (!int.TryParse(HttpUtility.ParseQueryString(new Uri(nextPage).Query).Get("page"), out page))
            {
                page = 0;
            }
        }
        return page;
    }

    protected bool IsInternetAvailable()
    {
        var internetAvailable = CommunityToolkit.WinUI.Connectivity.NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable;
        Logger.Instance.Debug($"IsInternetAvailable {internetAvailable}");
        return internetAvailable;
    }

    /// <summary>
    /// Once a non-null query is set, subclasses take their search-and-filter path instead of the
    /// local-database path.
    /// </summary>
    public void UpdateDataQuery(DataQuery dataQuery)
    {
        _searchAndFilterDataQuery = dataQuery;
    }
}
