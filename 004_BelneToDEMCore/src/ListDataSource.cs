/*
 * Fetches a list of TSource items through an API client found by reflection, then filters them in
 * memory. ExecuteAsync stores the options and calls InnerExecuteAsync. That method builds a
 * RequestData from the options (request, paging, sorting, include and exclude fields) and invokes
 * the client's generic GetAsync. It then unwraps the ResponseData<> Data value, recording page
 * metadata and error state, and reads the list from the property named by ResultPropertyName.
 * FormatAfter then applies the option predicates to give DisplayItems. LoadMoreAsync moves
 * PageNumber on the shared options to the next page, and the paging fields set by each response
 * drive CanLoadMore.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.DEM.Core
{
	public class ListDataSource<TSource,KOptions, TRequest> : IDataSource<TSource,KOptions> where TSource: class  where KOptions : DataSourceOptions<TSource, TRequest>
    {
        protected readonly IApiClient apiClient = null;
        protected readonly string uri = null;

        //Option from execute 
        protected KOptions options = null;

        /// <summary>
        /// ApplayExpression and ApplayOptions filter this list, and both return null while it is
        /// null.
        /// </summary>
        protected virtual List<TSource> Source { get; set; } = null;
        /// <summary>
        /// The paging values below stay null until a response carries a PagedList, and a later
        /// unpaged response leaves them unchanged.
        /// </summary>
        public List<TSource> DisplayItems { get; protected set; } = null;
        public int? TotalCount { get; protected set; } = null;
        public int? PageSize { get; protected set; } = null;
        public int? CurrentPage { get; protected set; } = null;
        public int? TotalPages { get; protected set; } = null;

        /// <summary>
        /// HasApiResultError is reset at the start of every fetch, but LastError is not, so it can
        /// still hold an error from an earlier call.
        /// </summary>
        public bool HasApiResultError { get; protected set; } = false;
        public Exception LastError { get; protected set; } = null;
		[Obsolete]
		public string RequestMethodName { get; set; } = "GetListAsync";
		/// <summary>
		/// Names the property on the response's Data object whose value is taken as the item list.
		/// </summary>
		public string ResultPropertyName { get; set; } = "Items";

        protected Dictionary<int, List<TSource>> innerPages = new Dictionary<int, List<TSource>>();

        /// <summary>
        /// Set on every response; true when Data was not a PagedList, which makes CanLoadMore
        /// false.
        /// </summary>
        private bool lastDataNotPaged = false;

        /// <summary>
        /// The options given here become the defaults used by ExecuteAsync() and
        /// ApplayOptions(null).
        /// </summary>
        public ListDataSource(IApiClient apiClient, string uri, KOptions options = null) 
        {
            this.apiClient = apiClient;
            this.options = options;
            this.uri = uri;
        }

        protected virtual IncludeFields GetIncludeFields(KOptions options) 
            => new IncludeFields { Include = options.IncludeFields };
        protected virtual ExcludeFields GetExcludeFields(KOptions options) 
            => new ExcludeFields { Trim = options.ExcludeFields };

        protected virtual Paging GetPaging(KOptions options) 
            => new Paging { PageSize = options.PageSize, PageNumber = options.PageNumber };
        protected virtual Sorting GetSorting(KOptions options) 
            => new Sorting { SortBy = options.SortBy, SortOrder = options.SortOrder };

        /// <summary>
        /// Replaces DisplayItems with the Source items that match the predicate.
        /// </summary>
        public virtual List<TSource> ApplayExpression(Expression<Func<TSource, bool>> predicate) 
        {
            if (Source == null) return null; 

            var query = Source.AsQueryable<TSource>();
            DisplayItems = query.Where(predicate).ToList();
            return DisplayItems;
        }
        public virtual List<TSource> ApplayOptions(KOptions options = null)
        {
            if (Source == null) return null;

            if (options == null) options = this.options;
            DisplayItems = FormatAfter(Source, options);

            return DisplayItems;
        }

        /// <summary>
        /// Starts from PredicateBuilder.True and ANDs every predicate, so an item must pass all of
        /// them. A null or empty list, or options without predicates, returns the same list
        /// instance unfiltered.
        /// </summary>
        protected virtual List<TSource> FormatAfter(List<TSource> items, KOptions options)
        {
            List<TSource> result = null;
            if (items != null && items.Any() && options.HasPredicates)
            {
                var query = items.AsQueryable<TSource>();
                var predicate = PredicateBuilder.True<TSource>();
                foreach (var p in options.Predicates.Values) 
                {
                    predicate = predicate.And(p);
                }
                result = query.Where(predicate).ToList();
            }
            else result = items; 
            return result;
        }

        protected virtual async Task<List<TSource>> InnerExecuteAsync(KOptions options) 
        {
            HasApiResultError = false;
            Guard.ArgumentNotNull(apiClient, nameof(apiClient));

            var data = new RequestData<TRequest>(uri, options.Request, GetPaging(options), GetSorting(options)) 
            { 
                Include = GetIncludeFields(options), 
                Exclude = GetExcludeFields(options) 
            };
             
            // Selects the first GetAsync overload with a RequestData<> parameter. It must take two
            // generic arguments: the response type and TRequest.
            var methods = apiClient.GetType().GetMethods().Where(x => x.Name == "GetAsync").ToList();
            if (methods == null || methods.Count() == 0) return await Task.FromResult<List<TSource>>(null);

            var method = methods.FirstOrDefault(x => x.GetParameters().Any(z => z.ParameterType.IsGenericType && z.ParameterType.GetGenericTypeDefinition() == typeof(RequestData<>)));
            if (method == null) return await Task.FromResult<List<TSource>>(null);

            MethodInfo genericMethod = null;
            // When PagedListType is set it is used as the response type argument; otherwise
            // List<TSource> is used.
            if (options.PagedListType != null) genericMethod = method.MakeGenericMethod(options.PagedListType, typeof(TRequest));
            else genericMethod = method.MakeGenericMethod(typeof(List<TSource>), typeof(TRequest));

            if (genericMethod == null) return await Task.FromResult<List<TSource>>(null);

            //receiving typed object from api ...
            dynamic response = await (dynamic)genericMethod.Invoke(apiClient, new object[] { data });
            // The awaited task result is dynamic, so a null response ends the fetch with a null
            // list.
            if (response == null) return await Task.FromResult<List<TSource>>(null);

            object result = response;

            //MVC like API <ResponseData<TResponse>, with <'Data', 'LastError', 'HasApiResultError'> props>
            Type type = result.GetType();
            // Only a constructed ResponseData<> is unwrapped; any other generic response type
            // gives null.
            if (type.GetGenericTypeDefinition() != typeof(ResponseData<>)) 
                return await Task.FromResult<List<TSource>>(null);
            // The error flags are copied from the non-generic ResponseData base, and processing
            // goes on so that Data is still read after an API error.
            ResponseData resultMVC = result as ResponseData;
            if (resultMVC != null)
            {
                if (resultMVC.HasApiResultError()) 
                {
                    HasApiResultError = true;
                    LastError = resultMVC.LastError;
                }
            }

            //Result Content Properties parsing ...
            var genProperty = type.GetProperties().FirstOrDefault(x => x.Name == "Data" && x.PropertyType.Name != "Object");
            // Skips any Data property typed as object, so the typed Data declaration is the one
            // read.
            object data_obj = genProperty.GetValue(result, null);
            
            //extract props from Gen List (the list value candidate must have type: Rest.Common.DataContracts.PagedList[BaseModel]
            BelneTo.Rest.Common.DataContracts.PagedList pagedList = data_obj as BelneTo.Rest.Common.DataContracts.PagedList;
            // Page metadata is copied only when Data is a PagedList.
            lastDataNotPaged = pagedList == null;
            if (pagedList != null) 
            {
                CurrentPage = pagedList.Page;
                PageSize = pagedList.PageSize;
                TotalPages = pagedList.TotalPages;
                TotalCount = pagedList.TotalCount;
            }

            PropertyInfo innerCollection = null;
            try
            {
                //business dto list (if exists) map to TSource
                innerCollection = data_obj?.GetType()?.GetProperty(ResultPropertyName);
            }
            catch (Exception ex) 
            {
                // A reflection failure is kept in LastError, and the method then falls through
                // with no collection property.
                LastError = ex;
            }

            if (innerCollection != null) 
            {
                // The named property's value is returned only if it is a List<TSource>; any other
                // type yields null.
                var ret = innerCollection.GetValue(data_obj) as List<TSource>;
                return ret;
            }

            if (result is List<TSource>) return (List<TSource>)result;

            return await Task.FromResult<List<TSource>>(null); 
        }

        public virtual async Task<bool> ExecuteAsync() 
        {
            return await ExecuteAsync(options);
        }

        public virtual async Task<bool> ExecuteAsync(KOptions options) 
        {
            this.options = options ?? this.options;
            // The fetched list is filtered by the options' predicates and stored in DisplayItems.
            // True is returned even after an API error, so callers must check HasApiResultError.
            DisplayItems = FormatAfter(await InnerExecuteAsync(this.options), this.options);
            
            return await Task.FromResult(true);
        }

        public bool CanLoadMore => InternalCanLoadMore();

        public async Task<List<TSource>> LoadMoreAsync()
        {
            if (CanLoadMore == false) return null;

            // Writes the next page number into the shared options, so a later ExecuteAsync()
            // requests that page as well.
            options.PageNumber = GetNextPageIndex();

            // The page is returned as fetched, without predicate filtering and without changing
            // DisplayItems.
            var result = await InnerExecuteAsync(options);
            return result;
        }

        protected internal virtual bool InternalCanLoadMore() 
        {
            // Null CurrentPage gives a candidate of 0, and comparing 0 with a null TotalPages is
            // false, so before any response this returns true; after a response whose Data is not
            // a paged list it returns false. After a page, it returns
            // false once CurrentPage + 1 reaches TotalPages, e.g. page 2 of 3 pages stops.
            if (lastDataNotPaged) return false;
            if (((CurrentPage + 1) ?? 0) < 0 || ((CurrentPage + 1) ?? 0) >= TotalPages) return false;
            return true;
        }

        /// <summary>
        /// CurrentPage 2 gives 3; a null CurrentPage gives 0.
        /// </summary>
        protected internal virtual int GetNextPageIndex() => (CurrentPage + 1) ?? 0;
    }
}
