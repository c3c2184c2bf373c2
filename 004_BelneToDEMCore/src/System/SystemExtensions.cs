using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace System
{
    /// <summary>
    /// Extension methods for regular System object types.
    /// </summary>
    public static class SystemExtensions
    {
        public static DateTime GetMinSqlValue()
        {
            var minSqlDate = new DateTime(1900, 1, 1, 0, 0, 0);

            return minSqlDate;
        }


        /// <summary>
        /// Returns true if a conversion type is given and the value implements IConvertible.
        /// </summary>
        /// <param name="value">Conversion value conversion can be passed to. Typically a Struct (Value Type) value such as an Integer or Decimal.</param>
        /// <param name="conversionType">Typically typeof(decimal) or typeof(int) type of parameter the value is tried to be converted to</param>
        /// <returns></returns>
        public static bool CanChangeType(this object value, Type conversionType)
        {
            // Only checks for IConvertible. Beyond being non-null, conversionType has no effect,
            // and the actual conversion may still fail.
            if (conversionType == null)
            {
                return false;
            }

            if (value is IConvertible convValue)
            {
                return true;
            }

            return false;
        }

        public static string DateAsString(this DateTime date, string format = "yyyy-MM-ddT00:00:00")
        {
            // The default format writes the time as literal zeros, so only the calendar date is
            // carried. ToString uses the current culture.
            return date.ToString(format);
        }

        public static string ToLoggerDateTimeString(this DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }

        public static string ToLoggerDateTimeString(this DateTime? date)
        {
            if (!date.HasValue)
                return string.Empty;

            return date.Value.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }

        public static string GetFullMessage(this Exception ex)
        {
            if (ex == null)
            {
                return string.Empty;
            }
            // The pattern variable has the static type AggregateException, so this call binds to
            // the overload below instead of recursing into this method.
            if (ex is AggregateException aggrEx)
            {
                return aggrEx.GetFullMessage();
            }

            // Each level adds its message and stack trace and is joined to the inner chain with "
            // --> ".
            return ex.InnerException == null ? ex.Message + Environment.NewLine + ex.StackTrace : ex.Message + Environment.NewLine + ex.StackTrace + " --> " + ex.InnerException.GetFullMessage();
        }

        public static string GetFullMessage(this AggregateException ex)
        {
            // Collects messages only, without stack traces. Blank messages are dropped.
            var innerExceptions = GetAllExceptions(ex)
                .Where(e => !string.IsNullOrWhiteSpace(e.Message))
                .Select(e => e.Message.Trim());

            var fullMessage = string.Join(Environment.NewLine, innerExceptions);

            return fullMessage;
        }

        public static IEnumerable<Exception> GetAllExceptions(Exception exception)
        {
            // Walks depth-first, outer exception first. For AggregateException only
            // InnerExceptions is followed, because its InnerException is the first entry of that
            // list.
            yield return exception;

            if (exception is AggregateException aggrEx)
            {
                foreach (var innerEx in aggrEx.InnerExceptions.SelectMany(e => GetAllExceptions(e)))
                {
                    yield return innerEx;
                }
            }
            else if (exception.InnerException != null)
            {
                foreach (var innerEx in GetAllExceptions(exception.InnerException))
                {
                    yield return innerEx;
                }
            }
        }

    }
}
