// Stand-in for CommunityToolkit.Common's IIncrementalSource<TSource> (package not served).
namespace CommunityToolkit.Common.Collections;

public interface IIncrementalSource<TSource>
{
    Task<IEnumerable<TSource>> GetPagedItemsAsync(int pageIndex, int pageSize, CancellationToken cancellationToken = default);
}
