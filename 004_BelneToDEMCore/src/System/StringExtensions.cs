/*
 * String, number and date helpers used for display and parsing. Several formatters read the
 * optional application translation through the Translation property to get date and currency
 * format strings, the current culture and translated words. When no application is running, they
 * fall back to the composite format "{0}" and the default culture. The currency formatters replace
 * the culture's currency symbol with a padded code or an empty string before formatting. Other
 * helpers parse period codes, pull amounts out of text, shorten or strip strings, test PIN
 * strength and hash text.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BelneTo.DEM.Core;


namespace System
{
    public static class StringExtensions
    {
        /// <summary>
        /// Translates string periodicity into number
        /// </summary>
        /// <param name="period"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int ToPeriodNumber(this string period, out string value)
        {
            value = "";
            int number = 0;
            if (string.IsNullOrWhiteSpace(period))
            {
                return number;
            }

            Dictionary<char, string> typesOfTime = new Dictionary<char, string>()
            {
                { 'D' , "day"},
                { 'W' , "week"},
                { 'M' , "month"},
                { 'Q' , "quarter"},
                { 'Y' , "year"},
                { 'B' , "bianual"}
            };

            foreach (var smbl in period.ToCharArray())
            {
                if (char.IsNumber(smbl))
                {
                    number = number * 10 + int.Parse(smbl.ToString());
                    continue;
                }

                // Letters before the first digit, including the leading 'P', are skipped here, so
                // "M3" yields 3 with an empty unit.
                if (number <= 0)
                {
                    continue;
                }

                // Reading stops at 'T', so for "P1DT2H" the result stays at 1 with unit "day".
                if (smbl == 'T')
                {
                    break;
                }

                if (smbl == 'P')
                {
                    continue;
                }

                if (typesOfTime.ContainsKey(smbl))
                {
                    value = typesOfTime[smbl]; ;
                }
            }

            return number;
        }


        /// <summary>
        /// Translates string periodicity into time value
        /// </summary>
        /// <param name="period"></param>
        /// <returns></returns>
        public static string ToPeriodValue(this string period)
        {
            if (string.IsNullOrWhiteSpace(period))
            {
                return string.Empty;
            }

            int number = period.ToPeriodNumber(out var value);
            // Only the unit is used: "P1W" gives "weekly" and "P2D" gives "daily".
            return value == "day" || value == "daily" ? "daily" : value + "ly";
        }
        public static decimal? GetDecimalCurrencyAmount(this string input, CultureInfo cultureInfo = null)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return null;
            }

            if (cultureInfo == null)
            {
                // The letters of the input, such as "CHF" in "CHF 12.50", are compared with each
                // culture's currency symbol. The first culture found is used, or the invariant
                // culture if none matches.
                cultureInfo = CultureInfo.GetCultures(CultureTypes.AllCultures).Where(culture => culture.NumberFormat?.CurrencySymbol == GetLetters(input)).ToList()?.FirstOrDefault() ?? CultureInfo.InvariantCulture;
            }

            // Only digits, commas and periods reach the parser, so a minus sign is not kept. The
            // chosen culture decides whether the comma or the period is the decimal separator;
            // text that still fails to parse returns null.
            if (decimal.TryParse(GetNumbers(input), NumberStyles.Currency, cultureInfo, out var value))
            {
                return value;
            }

            return null;
        }

        public static string GetNumbers(this string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return string.Empty;
            }

            var numericChars = "0123456789,.".ToCharArray();
            return new string((input ?? string.Empty).Where(c => numericChars.Any(n => n == c)).ToArray());

        }

        public static string GetLetters(this string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return string.Empty;
            }

            return new string((input ?? string.Empty).Where(c => char.IsLetter(c)).ToArray());

        }

        public static DateTime ToDateTime(this string date, CultureInfo ci = null)
        {
            if (string.IsNullOrWhiteSpace(date))
                return DateTime.MinValue;

            // Non-empty text that is not a date makes DateTime.Parse throw FormatException; only
            // null or blank input maps to MinValue.
            return DateTime.Parse(date, ci ?? CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Null whenever no current DEMApplication exists, which sends each translating helper to
        /// its untranslated fallback.
        /// </summary>
        public static ITranslation Translation => DEMApplication.Current?.Translation;

        public static string ToYesNo(this bool boolValue)
        {
            var boolString = boolValue ? "Yes" : "No";

            if (Translation != null)
            {
                // The English word itself is the lookup key; without a translation it is returned
                // as is.
                return Translation[boolString];
            }

            return boolString;
        }

        /// <summary>
        /// Converts number to a short string with K, M or B suffix
        /// 123456 => 123.5K
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string ToKMB(this decimal num)
        {
            // Each comma just before the point in these custom formats divides by 1000. So
            // "0,,.##M" turns 1500000 into "1.5M" and "0,.#K" turns 123456 into "123.5K"; values
            // from -999 to 999 are printed unchanged.
            if (num > 999999999 || num < -999999999)
            {
                return num.ToString("0,,,.###B", CultureInfo.InvariantCulture);
            }
            else if (num > 999999 || num < -999999)
            {
                return num.ToString("0,,.##M", CultureInfo.InvariantCulture);
            }
            else if (num > 999 || num < -999)
            {
                return num.ToString("0,.#K", CultureInfo.InvariantCulture);
            }
            else
            {
                return num.ToString(CultureInfo.InvariantCulture);
            }
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNotNullOrEmpty(this string value)
        {
            return !IsNullOrEmpty(value);
        }

        public static string FormatWith(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        public static string NullIfEmpty(this string value)
        {
            return value == string.Empty ? null : value;
        }

        /// <summary>
        /// A null source throws NullReferenceException and a null input makes IndexOf throw
        /// ArgumentNullException; an empty input is found at index 0, so the result is true.
        /// </summary>
        public static bool Contains(this string source, string input, StringComparison comparison)
        {
            //Adds extension for contain w/ StringComparison
            return source.IndexOf(input, comparison) >= 0;
        }

        /// <summary>
        /// The suffix counts toward maxLength: Limit("Hello world", 8, "...") cuts to 5 characters
        /// and gives "Hello...". Trimming after the cut can make the result shorter still. A
        /// maxLength smaller than the suffix leaves a negative length, which makes Substring throw.
        /// </summary>
        public static string Limit(this string source, int maxLength, string suffix = null)
        {
            if (string.IsNullOrEmpty(source)) return string.Empty;

            if (!string.IsNullOrEmpty(suffix))
            {
                maxLength -= suffix.Length;
            }

            return source.Length <= maxLength
                ? source
                : source.Substring(0, maxLength).Trim() + (suffix ?? string.Empty);
        }

        public static string SanitizeFileName(this string source)
        {
            if (string.IsNullOrEmpty(source))
                return string.Empty;

            // Removals run once each, in this order, so "../x" becomes "..x" when the slash goes
            // and then "x", while "..." keeps one ".".
            return source
                .Replace(@"\", "")
                .Replace("/", "")
                .Replace(":", "")
                .Replace("..", "");
        }


        public static bool IsInteger(this string source)
        {
            if (string.IsNullOrWhiteSpace(source))
                return false;

            return int.TryParse(source, out int _);
        }

        /// <summary>
        /// TryParse leaves 0 on failure, so null, blank or non-numeric text returns 0.
        /// </summary>
        public static int ToInt(this string source)
        {
            int.TryParse(source, out int value);
            return value;
        }
       
        /// <summary>
        /// Only the first four characters are checked, and null or a string shorter than four
        /// throws. The first pass flags four equal characters.
        /// </summary>
        public static bool IsWeakPin(this string source)
        {
            bool value = false;
            char current, previous;
            int count = 0;
            
            char[] text = source.ToCharArray();

            //check "0000"
            for (int i = 1; i < 4; i++)
            {
                previous = text[i - 1];
                current = text[i];

                if (current == previous)
                {
                    count++;
                }
            }

            if (count == 3)
            {
                value = true;
            }
            else  //check "1234", "6789"
            {
                count = 0;
                // Steps of +1, -1 and -9 all count here and may be mixed, so "1234", "4321",
                // "1212" and "9012" all reach 3.
                for (int i = 1; i < 4; i++)
                {
                    previous = text[i - 1];
                    current = text[i];

                    if (current - previous == 1 || current - previous == -1 || current - previous == -9)
                    {
                        count++;
                    }
                }

                if (count == 3)
                {
                    value = true;
                }
                else //check "4321", "9876"
                {
                    // Steps of -1 or +9 count here; since -1 steps were already accepted above,
                    // this pass adds cases with a 0-to-9 step such as "0987".
                    count = 0;
                    for (int i = 1; i < 4; i++)
                    {
                        previous = text[i - 1];
                        current = text[i];

                        if (current - previous == -1 || current - previous == 9)
                        {
                            count++;
                        }
                    }

                    if (count == 3)
                    {
                        value = true;
                    }
                    else
                    {
                        value = false;
                    }
                }
            }
            return value;
        }
        public static string FormatBool(this bool value)
        {
            // These keys go through Translate, unlike ToYesNo, which uses the indexer with "Yes"
            // or "No"; without a translation the key itself is returned.
            var boolResult = value ? "core_yes" : "core_no";

            if(Translation != null)
                return Translation.Translate(boolResult);

            return boolResult;
        }

        public static string FormatDate(this DateTime date, string formatString = null, CultureInfo culture = null)
        {
            var formattedDate = string.Empty;

            if (formatString == null)
            {
                // The format is a composite string applied to argument 0, such as "{0:d}"; "{0}"
                // prints the date in the culture's default pattern.
                formatString = StringExtensions.Translation?.GetDateFormatString() ?? "{0}";
            }

            if (culture == null)
            {
                culture = Translation?.GetCurrentCulture();
            }

            if ((culture != null))
            {
                formattedDate = string.Format(culture, formatString, date);
            }
            else
            {
                // With no culture from either source, string.Format uses the thread's current
                // culture.
                formattedDate = string.Format(formatString, date);
            }

            return formattedDate;
        }

        public static string FormatDate(this DateTime? date, string formatString = null, CultureInfo culture = null)
        {
            // A null date yields an empty string rather than a formatted default.
            if (!date.HasValue)
                return string.Empty;

            return FormatDate(date.Value, formatString, culture);
        }

        public static string FormatCurrencyAmount(this double? amount, string code, string formatString = null, CultureInfo culture = null)
        {
            double amountValue = 0;
            // A null amount is formatted as 0.
            if (!amount.HasValue)
            {
                amountValue = 0;
            }
            else
            {
                amountValue = amount.Value;
            }

            if (culture == null)
            {
                culture = Translation?.GetCurrentCulture();
            }

            if (!string.IsNullOrWhiteSpace(code) && culture != null)
            {
                // A read-only culture is cloned first, because setting the symbol on it would
                // throw; a writable culture passed in is changed directly and keeps the new
                // symbol.
                if (culture.NumberFormat.IsReadOnly)
                    culture = (CultureInfo)culture.Clone();
                // The code replaces the currency symbol with spaces around it, such as " EUR ", so
                // currency formats keep it apart from the digits; Trim then removes padding left
                // at either end.
                culture.NumberFormat.CurrencySymbol = " " + code + " ";
            }

            string formattedAmount = string.Empty;

            if (formatString == null)
            {
                formatString = Translation?.GetCurrencyFormatString() ?? "{0}";
            }

            if ((culture != null))
            {
                formattedAmount = string.Format(culture, formatString, amountValue);
            }
            else
            {
                formattedAmount = string.Format(formatString, amountValue);
            }

            return formattedAmount.Trim();
        }


        public static string FormatAmount(this decimal amount, string formatString = null, CultureInfo culture = null)
        {
            if (culture == null)
            {
                culture = Translation?.GetCurrentCulture();
            }

            if (culture != null)
            {
                if (culture.NumberFormat.IsReadOnly)
                    culture = (CultureInfo)culture.Clone();
                // An empty symbol makes currency formats print only the number.
                culture.NumberFormat.CurrencySymbol = string.Empty;
            }

            // A null culture here makes string.Format use the current culture, whose currency
            // symbol is kept.
            return string.Format(culture, formatString ?? Translation?.GetCurrencyFormatString() ?? "{0}", amount);
        }


        public static string FormatAmount(this decimal? amount, string formatString = null, CultureInfo culture = null)
        {
            if (culture == null)
            {
                culture = Translation?.GetCurrentCulture();
            }

            if (culture != null)
            {
                if (culture.NumberFormat.IsReadOnly)
                    culture = (CultureInfo)culture.Clone();
                culture.NumberFormat.CurrencySymbol = string.Empty;
            }

            // A null amount is formatted as zero.
            return string.Format(culture, formatString ?? Translation?.GetCurrencyFormatString() ?? "{0}", amount.HasValue ? amount.Value : decimal.Zero);
        }


        public static string FormatCurrencyAmount(this decimal? amount, string code, string formatString = null, CultureInfo culture = null)
        {
            decimal amountValue = 0;
            if (!amount.HasValue)
            {
                amountValue = 0;
            }
            else
            {
                amountValue = amount.Value;
            }

            // Hands off to the decimal overload, which follows the same steps as the double
            // version.
            return FormatCurrencyAmount(amountValue, code, formatString, culture);
        }

        public static string FormatCurrencyAmount(this decimal localValue,string code, string formatString = null, CultureInfo culture = null)
        {
            if (culture == null)
            {
                culture = Translation?.GetCurrentCulture();
            }

            if (!string.IsNullOrWhiteSpace(code) && culture != null)
            {
                if (culture.NumberFormat.IsReadOnly)
                    culture = (CultureInfo)culture.Clone();
                culture.NumberFormat.CurrencySymbol = " " + code + " ";
            }

            string formattedAmount = string.Empty;

            if (formatString == null)
            {
                formatString = Translation?.GetCurrencyFormatString() ?? "{0}";
            }

            if ((culture != null))
            {
                formattedAmount = string.Format(culture, formatString, localValue);
            }
            else
            {
                formattedAmount = string.Format(formatString, localValue);
            }

            return formattedAmount.Trim();
        }

        /// <summary>
        /// Returns the MD5 hash of the UTF-8 bytes as 32 lowercase hex characters; a null string
        /// throws in GetBytes.
        /// </summary>
        public static string ConvertToMD5(this string s)
        {
            using (var provider = MD5.Create())
            {
                StringBuilder builder = new StringBuilder();

                foreach (byte b in provider.ComputeHash(Encoding.UTF8.GetBytes(s)))
                    builder.Append(b.ToString("x2").ToLower());

                return builder.ToString();
            }
        }



    }
}
