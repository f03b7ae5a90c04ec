/*
 * Shared base for the program list screens. It wraps a paging source in an
 * IncrementalLoadingCollection that loads 25 items per page and mirrors the loading state onto the
 * UI dispatcher. After each load it decides whether an empty-state message is shown and which one.
 * QuerySubmitted pushes a filter into the same paging source and refreshes the collection.
 * DeleteProgram takes an item out of the view and then out of the local repository, and
 * DownloadAndOpenProgramFromUrl fetches and stores a program file. Subclasses choose the paging
 * source and define what Refresh clears first.
 */
using Microsoft.UI.Dispatching;
using SyriDex.Helpers;
using System;
using System.Threading.Tasks;
using Sytavan.Edu.Models;
using Sytavan.Edu.Helper;
using CommunityToolkit.Common.Collections;
using SyriDex.Paging;
using CommunityToolkit.WinUI;
using Sytavan.Edu.Repository.Sql;
using SyriDex.Models;
using SyriDex.Services;
using System.Linq;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Repository;
using Sytavan.Edu.Repository.Api;
using Windows.Networking.Connectivity;
using CommunityToolkit.WinUI.Connectivity;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SyriDex.ViewModels.Programs
{
    public abstract class BaseProgramsViewModel : ObservableObject
    {
        /// <summary>
        /// Number of items requested per page from the paging source; passed to the collection as
        /// its page size.
        /// </summary>
        protected const int PageSize = 25;
        /// <summary>
        /// True while a filter query is in effect. QuerySubmitted sets it and ShowOrHideNoContent
        /// reads it to pick the filter-specific empty message.
        /// </summary>
        protected bool _isRunningQuery = false;
        public IncrementalLoadingCollection<IIncrementalSource<IContentItem>, IContentItem> ProgramItems;
        /// <summary>
        /// Kept so queries reach the same source the collection pages from, and so
        /// ShowOrHideNoContent can recognize the local My Programs list by its type.
        /// </summary>
        BasePagingSource<IContentItem> _pagingSource;

        /// <summary>
        /// Resolved once per instance from the app's service provider.
        /// </summary>
        protected IDataService _dataService = (IDataService)App.Current.Services.GetService(typeof(IDataService));

        /// <summary>
        /// Captured from the constructing thread. DispatcherQueue.GetForCurrentThread returns null
        /// on a thread without a queue, so the view model must be built on a UI thread for the
        /// queued callbacks to run.
        /// </summary>
        protected DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

        bool _isLoading = false;
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                SetProperty(ref _isLoading, value);
            }
        }

        bool _hasContent = false;
        public bool HasContent
        {
            get { return _hasContent; }
            set { SetProperty(ref _hasContent, value); }
        }

        string _noContentMessageTitle;
        public string NoContentMessageTitle
        {
            get { return _noContentMessageTitle; }
            set { SetProperty(ref _noContentMessageTitle, value); }
        }

        string _noContentMessageBody;
        public string NoContentMessageBody
        {
            get { return _noContentMessageBody; }
            set { SetProperty(ref _noContentMessageBody, value); }
        }

        string _createProgramTitle;
        public string CreateProgramTitle
        {
            get { return _createProgramTitle; }
            set { SetProperty(ref _createProgramTitle, value); }
        }

        public BaseProgramsViewModel(BasePagingSource<IContentItem> pagingSource)
        {
            _pagingSource = pagingSource;

            // The load callbacks may run off the UI thread, so each property change is queued onto
            // the captured dispatcher. The end callback re-evaluates the empty state only after
            // IsLoading is back to false, so ProgramsBeingUpdated is false at that point.
            ProgramItems = new IncrementalLoadingCollection<IIncrementalSource<IContentItem>, IContentItem>(pagingSource, PageSize,
                () =>
                {
                    _dispatcherQueue.TryEnqueue(() => {
                        IsLoading = true;
                    });
                },
                () =>
                {
                    _dispatcherQueue.TryEnqueue(() => {
                        IsLoading = false;
                        ShowOrHideNoContent();
                    });
                },
                (ex) =>
                {
                    // Load failures are only logged; IsLoading and the empty-state message are not
                    // changed here.
                    Logger.Instance.Error(ex, "BaseProgramsViewModel ProgramItems");
                }
            );
        }
        /// <summary>
        /// The download sits outside the try, so a failing fetch propagates to the caller. Only
        /// storing failures are logged, and the downloaded file is still returned. A null file is
        /// returned without storing anything.
        /// </summary>
        internal async Task<EduProgramFile> DownloadAndOpenProgramFromUrl(EduProgram program)
        {
            var programFile = await SytavanEduApiService.Instance.Programs.GetProgramFile(program.ProgramUrl);
            try
            {
                if (programFile != null)
                {
                    // The file takes the program's RaldanexId as its identifier, tying the stored
                    // file to that program.
                    programFile.Identifier = program.CwistId;
                    program.ProgramFile = programFile;
                    await SytavanEduRepository.Instance.Programs.UpsertAsync(program);
                }
            }
            catch (Exception exc)
            {
                Logger.Instance.Error(exc, "BaseProgramsViewModel DownloadAndOpenProgramFromUrl Error");
            }
            return programFile;
        }

        /// <summary>
        /// Removes the item from the visible list first, then deletes it from the local repository;
        /// an item with no local id (a search result) takes the stored row's by request type and
        /// CwistId. Ids of zero or below after that, and a null item, do nothing.
        /// </summary>
        public async Task DeleteProgram(IContentItem programItem)
        {
            // For a null item the comparison is false, so this lookup is skipped. When no stored
            // row matches, the id becomes 0.
            if (programItem?.Id == 0)
                programItem.ProgramData.Id = (await SytavanEduRepository.Instance.Programs.GetByRequestTypeAndCwistIdAsync(programItem.ProgramData.ProgramRequestType, programItem.ProgramData.CwistId))?.Id ?? 0;
            // A null item yields -1, which fails the check below.
            long localId = programItem?.Id ?? -1;
            if(localId > 0)
            {
                // The visible list may not hold the item; the repository delete still runs in that
                // case.
                var itemToRemove = ProgramItems.FirstOrDefault(p => p.Id == localId);
                if(itemToRemove != null)
                {
                    ProgramItems.Remove(itemToRemove);
                    // Queued so the empty-state check runs on the UI thread after the removal. On
                    // My Programs, removing the last real program leaves only the add card, so the
                    // count drops to 0.
                    _dispatcherQueue.TryEnqueue(() =>
                    {
                        ShowOrHideNoContent();
                    });
                }
                await SytavanEduRepository.Instance.Programs.DeleteAsync(localId);
            }
        }

        /// <summary>
        /// MyProgramViewModel additionally requires a signed-in account.
        /// </summary>
        public virtual bool CanCallPlatform => NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable;

        /// <summary>
        /// Callers cannot await this. With no query or no DataManipulation, the filter is cleared.
        /// With a query while online, the filter is applied. With a query while offline, neither
        /// the filter nor _isRunningQuery changes. The collection is refreshed in every case.
        /// </summary>
        public async void QuerySubmitted(DataQuery dataQuery)
        {
            if (dataQuery?.DataManipulation == null)
            {
                _isRunningQuery = false;
                UpdateDataQuery(null);
            }
            else if (NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            {
                _isRunningQuery = true;
                UpdateDataQuery(dataQuery);
            }

            await ProgramItems.RefreshAsync();
        }

        void UpdateDataQuery(DataQuery dataQuery)
        {
            _pagingSource.UpdateDataQuery(dataQuery);
        }

        void ShowOrHideNoContent()
        {
            // Example: My Programs holding 3 entries counts 2 programs. With only the add card
            // left, 1 - 1 = 0 and HasContent becomes false.
            int count = _pagingSource is MyProgramsPagingSource ? ProgramItems.Count - 1 : ProgramItems.Count; // Don't count the Add New Program card in the local collection
            HasContent = count > 0;
            // While an authenticated load is in progress, the current message is left as it is.
            // When HasContent is true, the message fields are not cleared; visibility relies on
            // HasContent.
            if (!HasContent && !ProgramsBeingUpdated())
            {
                // The offline message is only for remote lists. The local My Programs list gets
                // the filter or default message even when offline.
                if (!CanCallPlatform && _pagingSource is not MyProgramsPagingSource)
                {
                    NoContentMessageTitle = "no_internet_connection".GetLocalized("Resources");
                    NoContentMessageBody = "check_your_connection_pull_to_refresh".GetLocalized("Resources");
                }
                else if (_isRunningQuery)
                {
                    NoContentMessageTitle = "no_programs_by_filter".GetLocalized("Resources");
                    NoContentMessageBody = "no_content_by_filter_message".GetLocalized("Resources");
                }
                else
                {
                    NoContentMessageTitle = "you_have_no_programs".GetLocalized("Resources");
                    NoContentMessageBody = "create_a_program_by_tapping".GetLocalized("Resources");
                }
            }
        }
        /// <summary>
        /// True only when a load is running for a signed-in account.
        /// </summary>
        bool ProgramsBeingUpdated()
        {
            return IsLoading && AccountManager.Instance.IsAuthenticated;
        }

        /// <summary>
        /// Subclasses decide what is cleared before the collection is reloaded.
        /// </summary>
        public abstract Task Refresh();
    }
}
