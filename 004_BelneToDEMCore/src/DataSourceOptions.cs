/*
 * Adds the query's request object, the paged list type and a set of named filter expressions on
 * the response type to the base data options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace BelneTo.DEM.Core
{
    public class DataSourceOptions<TResponse, TRequest> : DataOptions
    {
        public DataSourceOptions(TRequest request, Type pagedListType)
        {
            // Starts with an empty dictionary, so HasPredicates is false until a filter is added
            // under a name; a second filter under the same name must overwrite the first or Add
            // throws.
            this.Predicates = new Dictionary<string, Expression<Func<TResponse, bool>>>();
            this.Request = request;
            this.PagedListType = pagedListType;
        }

        public Type PagedListType { get; set; }
        public TRequest Request { get; protected set; }
        public virtual Dictionary<string, Expression<Func<TResponse, bool>>> Predicates { get; protected set; }
        public bool HasPredicates => this.Predicates.Any();
    }
}
