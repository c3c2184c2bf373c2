/*
 * Formats display text for translation markup. TranslateResourceTokens replaces each ($key),
 * ($!key) and ($$key) token with its translation as is, uppercased or lowercased. When the text
 * has neither tokens nor braces, it translates the whole text as one key. Translate first resolves
 * tokens in the parameter, then fills the resulting format string with the value, optionally
 * translating a single value and changing its case.
 */
using System.Text.RegularExpressions;

namespace BelneTo.DEM.Core.XamlExtensions {
    public static class TranslationParsingLogic
    {
        public static string Translate(object value, string parameter, ITranslation translation)
        {
            var format = TranslateResourceTokens(parameter, translation);
            // An array supplies all placeholders, and the single-value markers below are not
            // processed for it.
            if (value is object[] valuesArray)
            {
                format = string.Format(format, valuesArray);
            }
            else
            {
                // value must not be null; its text becomes argument {0}.
                var txt = value.ToString();
                // The translate step runs before the case checks, so "{~~0!}" first becomes "{0!}"
                // and then uppercases the translated text.
                if (format.Contains("{~~0"))
                {
                    txt = translation.Translate(txt);
                    format = format.Replace("{~~0", "{0");
                }

                // Uppercase is checked first, so only it applies when both case markers occur.
                if (format.Contains("{0!}"))
                {                    
                    txt = txt.ToUpper();
                    format = format.Replace("{0!}", "{0}");
                }
                else
                if (format.Contains("{0$}"))
                {                    
                    txt = txt.ToLower();
                    format = format.Replace("{0$}", "{0}");
                }

                format = string.Format(format, txt);
            }

            return format;
        }

        public static string TranslateResourceTokens(string value, ITranslation translation)
        {
            var regex = new Regex(@"\(\$[\$\!]*[^\s\$]+?\)");


            var matches = regex.Matches(value);

            // Just in case, we want to allow references in the form of "$label"
            if (matches.Count == 0 && value.Contains("{") == false)
            {
                return translation.Translate(value);
            }
            // Text with a brace but no token runs this loop zero times and comes back unchanged,
            // so a format string such as "{0}" is never looked up.
            foreach (Match match in matches)
            {
                // Strips the leading "($" and the closing ")": "($!Title)" gives "!Title", which
                // the switch uppercases after translating "Title".
                var testvalue = match.Value.Substring(2, match.Value.Length - 3);

                var translatedValue = "";
                switch (testvalue[0])
                {
                    case '!':
                        // translate uppercase
                        translatedValue = (translation.Translate(testvalue.Substring(1))).ToUpper();
                        break;
                    case '$':
                        // translate lowercase
                        translatedValue = (translation.Translate(testvalue.Substring(1))).ToLower();
                        break;
                    default:
                        // normal translation
                        translatedValue = translation.Translate(testvalue);
                        break;
                }

                // Replace swaps every occurrence of the token text at once, so a repeated token is
                // fully handled on its first match.
                value = value.Replace(match.Value, translatedValue);
            }

            return value;
        }
    }

}
