/*
 * A paged data contract: ExecuteAsync takes the query options, CanLoadMore gates LoadMoreAsync,
 * the counts are nullable, and errors show through HasApiResultError and LastError.
 */
namespace BelneTo.DEM.Core
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IDataSource<TSource, KOptions>
    {
        List<TSource> DisplayItems { get; }

        Task<bool> ExecuteAsync(KOptions options);

        bool CanLoadMore { get; }
        Task<List<TSource>> LoadMoreAsync();

        int? TotalCount { get; }

        int? PageSize { get; }

        int? CurrentPage { get; }

        bool HasApiResultError { get; }

        System.Exception LastError { get; }

    }
}
