/*
 * Base set of search, sort, paging and field-selection options for data queries.
 */
using System.Collections.Generic;

namespace BelneTo.DEM.Core
{
    public abstract class DataOptions
	{
		public DataOptions()
		{
			// Only the page number gets a starting value of 1; PageSize stays 0 and both field
			// lists stay null until set.
			this.PageNumber = 1;
		}

		public string SearchText { get; set; }
		public string SortBy { get; set; }
		public string SortOrder { get; set; }
		public int PageSize { get; set; }
		public int PageNumber { get; set; }
		public List<string> ExcludeFields { get; set; }
		public List<string> IncludeFields { get; set; }
	}
}
