using System;
using System.Collections.Generic;

namespace BelneTo.DEM.Core.Services
{
    /// <summary>
    /// Reads navigation URIs such as "TransactionsViewModel?AccountNumber=1" or
    /// "/AccountsViewModel/TransactionsViewModel?Kinds=fcx": each path segment names a view model,
    /// and the query holds the navigation parameters of the last one.
    /// </summary>
    public class NavigationUriParser
    {
        /// <summary>
        /// True when the text is a URI rather than a bare view model name, i.e. it has a path or a
        /// query.
        /// </summary>
        public static bool IsUri(string text)
        {
            return !string.IsNullOrWhiteSpace(text) && (text.Contains("/") || text.Contains("?"));
        }

        /// <summary>
        /// The navigation URI written in the text, relative unless it carries a scheme.
        /// </summary>
        public static Uri Parse(string uri)
        {
            return new Uri(uri, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Maps a deep link such as "app://TransactionsViewModel?AccountNumber=1" to the navigation
        /// URI "/TransactionsViewModel?AccountNumber=1": what follows the scheme becomes the path.
        /// A relative URI is returned as it is.
        /// </summary>
        public static Uri Map(Uri uri)
        {
            if (!uri.IsAbsoluteUri)
            {
                return uri;
            }

            var text = uri.OriginalString;
            var start = text.IndexOf("://", StringComparison.Ordinal);
            return Parse("/" + (start >= 0 ? text.Substring(start + 3) : text.Substring(uri.Scheme.Length + 1)).TrimStart('/'));
        }

        /// <summary>
        /// The segments in order; the query stays on the last one, e.g. "/A/B?x=1" gives "A" and
        /// "B?x=1".
        /// </summary>
        public Queue<string> GetUriSegments(Uri uri)
        {
            var text = uri.IsAbsoluteUri ? Map(uri).OriginalString : uri.OriginalString;
            var queryStart = text.IndexOf('?');
            var path = queryStart >= 0 ? text.Substring(0, queryStart) : text;
            var query = queryStart >= 0 ? text.Substring(queryStart) : string.Empty;

            var segments = new Queue<string>();
            var names = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < names.Length; i++)
            {
                segments.Enqueue(i == names.Length - 1 ? names[i] + query : names[i]);
            }

            return segments;
        }

        /// <summary>
        /// The view model name of a segment, without its query.
        /// </summary>
        public string GetSegmentName(string segment)
        {
            var queryStart = segment.IndexOf('?');
            return queryStart >= 0 ? segment.Substring(0, queryStart) : segment;
        }

        /// <summary>
        /// The parameters in the segment's query, followed by the given ones, which the result is
        /// based on (so that a typed parameter object such as a payment's template reaches the view
        /// model).
        /// </summary>
        public INavigationParameters GetSegmentParameters(string segment, INavigationParameters parameters)
        {
            var queryStart = segment.IndexOf('?');
            var output = new NavigationParameters(queryStart >= 0 ? segment.Substring(queryStart) : string.Empty);
            if (parameters != null)
            {
                output.BasedOn = parameters.BasedOn ?? parameters;
                foreach (var parameter in parameters)
                {
                    output.Add(parameter.Key, parameter.Value);
                }
            }

            return output;
        }
    }
}
