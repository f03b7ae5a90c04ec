// Stand-in for CommunityToolkit.WinUI's StringExtensions, DispatcherQueueExtensions and
// IncrementalLoadingCollection (package not served).
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using CommunityToolkit.Common.Collections;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Data;
using Microsoft.Windows.ApplicationModel.Resources;
using Windows.Foundation;

namespace CommunityToolkit.WinUI;

public static class StringExtensions
{
    private static readonly ConcurrentDictionary<string, ResourceLoader> Loaders = new();

    /// <summary>Looks the key up with the Windows App SDK ResourceLoader, in the map named by resourcePath (default "Resources").</summary>
    public static string GetLocalized(this string resourceKey, string resourcePath = null)
        => Loaders.GetOrAdd(resourcePath ?? "Resources", p => new ResourceLoader(ResourceLoader.GetDefaultResourceFilePath(), p)).GetString(resourceKey);
}

public static class DispatcherQueueExtensions
{
    public static Task EnqueueAsync(this DispatcherQueue dispatcher, Action function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal)
        => dispatcher.EnqueueAsync<object>(() => { function(); return Task.FromResult<object>(null); }, priority);

    public static Task<T> EnqueueAsync<T>(this DispatcherQueue dispatcher, Func<T> function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal)
        => dispatcher.EnqueueAsync(() => Task.FromResult(function()), priority);

    public static Task EnqueueAsync(this DispatcherQueue dispatcher, Func<Task> function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal)
        => dispatcher.EnqueueAsync<object>(async () => { await function(); return null; }, priority);

    /// <summary>Runs the function on the queue's thread (at once if already there) and completes with its result or exception.</summary>
    public static Task<T> EnqueueAsync<T>(this DispatcherQueue dispatcher, Func<Task<T>> function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal)
    {
        if (dispatcher.HasThreadAccess)
        {
            try { return function(); }
            catch (Exception e) { return Task.FromException<T>(e); }
        }
        var tcs = new TaskCompletionSource<T>();
        if (!dispatcher.TryEnqueue(priority, async () =>
            {
                try { tcs.SetResult(await function()); }
                catch (Exception e) { tcs.SetException(e); }
            }))
        {
            tcs.SetException(new InvalidOperationException("Failed to enqueue the operation"));
        }
        return tcs.Task;
    }
}

/// <summary>An ObservableCollection that pulls pages from an IIncrementalSource as a list view asks for more items.</summary>
public class IncrementalLoadingCollection<TSource, IType> : ObservableCollection<IType>, ISupportIncrementalLoading
    where TSource : IIncrementalSource<IType>
{
    private readonly SemaphoreSlim _mutex = new(1, 1);
    private readonly TSource _source;
    private readonly int _itemsPerPage;
    private readonly Action _onStartLoading, _onEndLoading;
    private readonly Action<Exception> _onError;
    private int _currentPageIndex;
    private bool _isLoading;

    public IncrementalLoadingCollection(TSource source, int itemsPerPage = 20, Action onStartLoading = null, Action onEndLoading = null, Action<Exception> onError = null)
    {
        _source = source;
        _itemsPerPage = itemsPerPage;
        _onStartLoading = onStartLoading;
        _onEndLoading = onEndLoading;
        _onError = onError;
    }

    public bool HasMoreItems { get; private set; } = true;

    public IAsyncOperation<LoadMoreItemsResult> LoadMoreItemsAsync(uint count)
        => LoadNextPageAsync().AsAsyncOperation();

    /// <summary>Drops the loaded items and loads again from the first page.</summary>
    public async Task RefreshAsync()
    {
        await _mutex.WaitAsync();
        try
        {
            Clear();
            _currentPageIndex = 0;
            HasMoreItems = true;
        }
        finally { _mutex.Release(); }
        await LoadNextPageAsync();
    }

    private async Task<LoadMoreItemsResult> LoadNextPageAsync()
    {
        uint added = 0;
        await _mutex.WaitAsync();
        try
        {
            if (!HasMoreItems) return new LoadMoreItemsResult { Count = 0 };
            _isLoading = true;
            _onStartLoading?.Invoke();
            IEnumerable<IType> data = null;
            try
            {
                data = await _source.GetPagedItemsAsync(_currentPageIndex, _itemsPerPage);
                _currentPageIndex++;
            }
            catch (Exception ex) when (_onError != null)
            {
                _onError(ex);
            }
            if (data != null && data.Any())
            {
                foreach (var item in data) { Add(item); added++; }
            }
            else
            {
                HasMoreItems = false;
            }
        }
        finally
        {
            if (_isLoading) { _isLoading = false; _onEndLoading?.Invoke(); }
            _mutex.Release();
        }
        return new LoadMoreItemsResult { Count = added };
    }
}
