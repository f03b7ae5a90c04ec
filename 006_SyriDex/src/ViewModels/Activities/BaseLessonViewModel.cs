/*
 * Base view model for lesson lists that pages IContentItem entries from a BasePagingSource into an
 * incremental-loading collection and exposes loading, empty-state and sign-in text for binding.
 * The constructor wires the collection's start, end and error callbacks so that IsLoading and the
 * empty-state messages are updated on the dispatcher queue captured at construction. A submitted
 * query goes to the paging source and then triggers a full reload of the collection. Deleting a
 * lesson removes it from the list before removing it from the activity store. Subclasses choose
 * the paging source, the request type used for detail lookups and how Refresh clears cached data.
 */
using CommunityToolkit.Common.Collections;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using System;
using System.Threading.Tasks;
using SyriDex.Models;
using Sytavan.Edu.Repository.Sql;
using System.Linq;
using CommunityToolkit.WinUI.Connectivity;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Repository;
using SyriDex.Paging;
using SyriDex.Services;

namespace SyriDex.ViewModels.Activities;

public abstract class BaseLessonViewModel : ObservableObject
{
    /// <summary>
    /// Number of items the incremental loading collection asks the paging source for on each page.
    /// </summary>
    protected const int PageSize = 25;

    public IncrementalLoadingCollection<IIncrementalSource<IContentItem>, IContentItem> LessonItems;

    private BasePagingSource<IContentItem> _pagingSource;

    private bool _isAuthenticated;

    private bool _isLoading;

    private bool _hasContent;

    private string _noContentMessageTitle;

    private string _noContentMessageBody;

    private string _signinText;

    private string _signinButton;

    /// <summary>
    /// Resolved from the app's service provider during field initialization, before the constructor
    /// body runs.
    /// </summary>
    protected IDataService _dataService = (IDataService)App.Current.Services.GetService(typeof(IDataService));

    /// <summary>
    /// GetForCurrentThread returns null on a thread without a dispatcher queue, so the view model
    /// has to be constructed on the UI thread for the enqueued property updates to work.
    /// </summary>
    protected DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

    /// <summary>
    /// Request type passed to the data service when HasEduLessonDetail looks up a lesson's detail.
    /// </summary>
    protected abstract ProgramRequestType LessonProgramRequestType { get; }

    public bool IsAuthenticated
    {
        get
        {
            return _isAuthenticated;
        }
        set
        {
            SetProperty(ref _isAuthenticated, value, "IsAuthenticated");
        }
    }

    public bool IsLoading
    {
        get
        {
            return _isLoading;
        }
        set
        {
            SetProperty(ref _isLoading, value, "IsLoading");
        }
    }

    public bool HasContent
    {
        get
        {
            return _hasContent;
        }
        set
        {
            SetProperty(ref _hasContent, value, "HasContent");
        }
    }

    public string NoContentMessageTitle
    {
        get
        {
            return _noContentMessageTitle;
        }
        set
        {
            SetProperty(ref _noContentMessageTitle, value, "NoContentMessageTitle");
        }
    }

    public string NoContentMessageBody
    {
        get
        {
            return _noContentMessageBody;
        }
        set
        {
            SetProperty(ref _noContentMessageBody, value, "NoContentMessageBody");
        }
    }

    public string SigninText
    {
        get
        {
            return _signinText;
        }
        set
        {
            SetProperty(ref _signinText, value, "SigninText");
        }
    }

    public string SigninButton
    {
        get
        {
            return _signinButton;
        }
        set
        {
            SetProperty(ref _signinButton, value, "SigninButton");
        }
    }

    public BaseLessonViewModel(BasePagingSource<IContentItem> pagingSource)
    {
        _pagingSource = pagingSource;
        // Read once at construction; nothing in this class updates it later.
        IsAuthenticated = AccountManager.Instance.IsAuthenticated;
        SigninText = "sign_in_to_load_the_activities".GetLocalized();
        SigninButton = "sign_in".GetLocalized();
        // The start, end and error callbacks are async void lambdas, so the collection does not
        // wait for them to finish.
        LessonItems = new IncrementalLoadingCollection<IIncrementalSource<IContentItem>, IContentItem>(pagingSource, PageSize, async delegate
        {
            await _dispatcherQueue.EnqueueAsync(delegate
            {
                IsLoading = true;
            });
        }, async delegate
        {
            await _dispatcherQueue.EnqueueAsync(delegate
            {
                // After a page loads, HasContent is true only if the collection holds at least one
                // item, and that result also picks the empty-state text.
                ShowNoContent(LessonItems.Count > 0);
                IsLoading = false;
            });
        }, async delegate(Exception ex)
        {
            await _dispatcherQueue.EnqueueAsync(delegate
            {
                ShowNoContent(LessonItems.Count > 0);
                IsLoading = false;
            });
            // The error is logged only after the dispatcher update has been awaited.
            Logger.Instance.Error(ex, "BaseLessonViewModel ProgramItems");
        });
    }

    public abstract Task Refresh();

    public async Task DeleteLesson(EduLesson lesson)
    {
        // A null lesson maps to -1, so nothing is removed or deleted for a null lesson or a
        // non-positive id.
        long localId = lesson?.Id ?? (-1);
        if (localId > 0)
        {
            IContentItem contentItem = LessonItems.FirstOrDefault((IContentItem p) => p.Id == localId);
            if (contentItem != null)
            {
                // The visible list is updated first; an id that is not in the list still reaches
                // the store deletion.
                LessonItems.Remove(contentItem);
            }
            await SytavanEduRepository.Instance.Activities.DeleteAsync(localId);
        }
    }

    /// <summary>
    /// Being async void, callers cannot await the reload.
    /// </summary>
    public async void QuerySubmitted(DataQuery dataQuery)
    {
        // A null query, or one without DataManipulation, clears the filter. When offline, a real
        // query is ignored and the previous filter is kept, but the collection is still reloaded.
        if (dataQuery?.DataManipulation == null)
        {
            UpdateDataQuery(null);
        }
        else if (NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            UpdateDataQuery(dataQuery);
        }
        await LessonItems.RefreshAsync();
    }

    private void UpdateDataQuery(DataQuery dataQuery)
    {
        _pagingSource.UpdateDataQuery(dataQuery);
    }

    /// <summary>
    /// Offline gives the connection message, while online means the filter matched nothing. When
    /// items exist, the message strings are left unchanged.
    /// </summary>
    private void ShowNoContent(bool hasContent)
    {
        HasContent = hasContent;
        if (!hasContent)
        {
            if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            {
                NoContentMessageTitle = "no_internet_connection".GetLocalized();
                NoContentMessageBody = "check_your_connection_pull_to_refresh".GetLocalized();
            }
            else
            {
                NoContentMessageTitle = "no_lessons_by_filter".GetLocalized();
                NoContentMessageBody = "no_content_by_filter_message".GetLocalized();
            }
        }
    }

    public async Task<bool> HasEduLessonDetail(IContentItem contentItem)
    {
        // Offline returns false without touching IsLoading.
        if (!NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
        {
            return false;
        }
        try
        {
            await _dispatcherQueue.EnqueueAsync(delegate
            {
                IsLoading = true;
            });
            // True only when the data service returns a non-null detail. An exception is logged
            // and falls through to false after the finally block has reset IsLoading.
            return await _dataService.GetEduLessonDetail(contentItem, LessonProgramRequestType) != null;
        }
        catch (Exception exception)
        {
            Logger.Instance.Error(exception, "BaseLessonViewModel error in HasEduLessonDetail");
        }
        finally
        {
            await _dispatcherQueue.EnqueueAsync(delegate
            {
                IsLoading = false;
            });
        }
        return false;
    }
}
