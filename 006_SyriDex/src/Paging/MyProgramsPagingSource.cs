/*
 * Serves pages of the user's programs, read from the local repository and refreshed from
 * _dataService when the local data runs short. Without a search or filter query, only programs
 * whose SyncState is Synced count toward ShouldLoadMore; fetched programs are marked
 * UpdateExisting, upserted with a new paging token, and the same local page is read again. A
 * search or filter query sends every request to _dataService and keeps only the returned paging
 * token. Both paths wrap each program in a MyProgramItem, and page 0 starts with an extra tile for
 * creating a program.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

using SyriDex.Models;
using Windows.Networking.Connectivity;
using CommunityToolkit.WinUI;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Sql;

namespace SyriDex.Paging;

public class MyProgramsPagingSource : BasePagingSource<IContentItem>
{
    private DataQuery _defaultQuery = new()
    {
        DataType = DataManipulationType.MY_PROGRAMS,
        DataManipulation = new DataManipulation()
    };
    
    public override async Task<IEnumerable<IContentItem>> GetPagedItemsAsync(int pageIndex, int pageSize, CancellationToken cancellationToken = new())
    {
        Logger.Instance.Debug($"MyProgramsPagingSource pageIndex: {pageIndex}");
        if(_searchAndFilterDataQuery != null)
        {
            return await SearchAndFilter(pageIndex);
        }
        
        var response = await SytavanEduRepository.Instance.Programs.GetMyProgramsAsync(_defaultQuery, pageIndex, pageSize);
        // Unsynced local items don't count toward a full page: a local page of 10 with 3 unsynced
        // items passes 7 to ShouldLoadMore.
        var syncedCount = response?.Items.Where(item => item.SyncState == SyncState.Synced).Count() ?? 0;
        if (ShouldLoadMore(syncedCount, response?.NextPage, pageSize, pageIndex))
        {
            var newPageIndex = GetPageNumber(response.NextPage);
            Logger.Instance.Debug($"MyProgramsPagingSource API pageIndex: {newPageIndex}");
            
            // The fetch uses _dataService rather than the SytavanEduApiService singleton the other
            // sources use.
            var apiResponse = await _dataService.GetMyProgramsAsync(newPageIndex, _defaultQuery);
            if (apiResponse?.Count > 0)
            {
                foreach (var item in apiResponse.Items)
                {
                    // UpdateExisting is MyPrograms: programs from the service are stored as the
                    // user's own, listed by GetMyProgramsAsync.
                    item.ProgramRequestType = ProgramRequestType.UpdateExisting;
                }
                await SytavanEduRepository.Instance.Programs.UpsertAsync(apiResponse.Items.ToList(), new DataPagingToken
                {
                    DataType = DataManipulationType.MY_PROGRAMS,
                    NextPage = apiResponse.NextPage,
                    PreviousPage = apiResponse.PreviousPage,
                    Updated = DateTimeOffset.Now
                });
                // The local page is read again so the newly upserted programs appear with the
                // local query's order and page size.
                response = await SytavanEduRepository.Instance.Programs.GetMyProgramsAsync(_defaultQuery, pageIndex, pageSize);
            }
        }
        
        var myPrograms = response.Items.Select(program => new MyProgramItem
        {
            ProgramData = program,
        }).ToList();
        
        // Only the first page gets a leading tile with the localized "create_program" title, a
        // plus-sign image and no ProgramData, so 20 stored programs give 21 items on page 0.
        if(pageIndex == 0)
        {
            var createProgram = "create_program".GetLocalized();
            myPrograms.Insert(0, new MyProgramItem { Title = createProgram, ImageUrl = "../Images/ic_plus_sign.svg" });
        }
        
        return myPrograms;
    }

    private async Task<IEnumerable<MyProgramItem>> SearchAndFilter(int pageIndex)
    {
        Logger.Instance.Debug($"MyProgramsPagingSource SearchAndFilter: {pageIndex}");
        // Page 0 requests API page 1; later pages go ahead only while the kept token has a
        // NextPage, and a null token skips the request here.
        if ((pageIndex == 0 || !string.IsNullOrEmpty(_searchAndFilterPageToken?.NextPage)) && IsInternetAvailable())
        {
            var response = await _dataService.GetMyProgramsAsync(pageIndex+1, _searchAndFilterDataQuery);

            if (response?.Count > 0)
            {
                // The token changes only on a non-empty response, so it holds the last page that
                // returned items.
                _searchAndFilterPageToken = new DataPagingToken
                {
                    DataType = DataManipulationType.MY_PROGRAMS,
                    NextPage = response.NextPage,
                    PreviousPage = response.PreviousPage,
                    Updated = DateTimeOffset.Now
                };

                var myPrograms = response.Items.Select(program => new MyProgramItem
                {
                    ProgramData = program,
                }).ToList();
                
                // Search results get the same create tile on page 0 as the local path.
                if(pageIndex == 0)
                {
                    var createProgram = "create_program".GetLocalized();
                    myPrograms.Insert(0, new MyProgramItem { Title = createProgram, ImageUrl = "../Images/ic_plus_sign.svg" });
                }
                return myPrograms;
            }
        }

        // No connection, no further page, or an empty response gives an empty list, with no create
        // tile even on page 0.
        return new List<MyProgramItem>();
    }
}
