// Stand-in for the bank's REST back end and identity server, which can't be had here: reading the
// query string as the app's RequestService.GetRoute writes it (lists joined by commas, paging as
// page-number/page-size left out at 1/10, sorting as sort-by/sort-order).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BelneTo.Rest.Common.DataContracts;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    public static class Query
    {
        /// <summary>
        /// The values of a list parameter; empty when it is missing or blank, meaning no filter.
        /// </summary>
        public static List<string> List(this HttpRequest request, string name)
        {
            return ((string)request.Query[name] ?? "").Split(',').Select(v => v.Trim()).Where(v => v.Length > 0).ToList();
        }

        public static bool Matches(this List<string> filter, string value)
        {
            return !filter.Any() || filter.Contains(value, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A date, amount or flag parameter; null when it is missing or unreadable, meaning no filter.
        /// </summary>
        public static DateTime? Date(this HttpRequest request, string name)
        {
            return DateTime.TryParse(request.Query[name], CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime value) ? value : (DateTime?)null;
        }

        public static decimal? Amount(this HttpRequest request, string name)
        {
            return decimal.TryParse(request.Query[name], NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value) ? value : (decimal?)null;
        }

        public static bool? Flag(this HttpRequest request, string name)
        {
            return bool.TryParse(request.Query[name], out bool value) ? value : (bool?)null;
        }

        private static int Number(HttpRequest request, string name, int missing)
        {
            return int.TryParse(request.Query[name], out int value) && value > 0 ? value : missing;
        }

        /// <summary>
        /// Sorts by the sort-by key when sortKeys knows it, cuts out the requested page and fills
        /// the paging fields of list.
        /// </summary>
        public static List<T> Page<T>(this HttpRequest request, PagedList list, IEnumerable<T> items, Dictionary<string, Func<T, object>> sortKeys)
        {
            list.SortBy = request.Query["sort-by"];
            list.SortOrder = request.Query["sort-order"];
            if (list.SortBy != null && sortKeys.TryGetValue(list.SortBy, out Func<T, object> key))
                items = list.SortOrder == "desc" ? items.OrderByDescending(key) : items.OrderBy(key);
            List<T> all = items.ToList();
            int size = Number(request, "page-size", 10);
            int page = Number(request, "page-number", 1);
            list.TotalCount = all.Count;
            list.PageSize = size;
            list.Page = page;
            list.TotalPages = (int)((all.Count + (long)size - 1) / size);
            return all.Skip((int)Math.Min(int.MaxValue, (page - 1L) * size)).Take(size).ToList();
        }
    }
}
