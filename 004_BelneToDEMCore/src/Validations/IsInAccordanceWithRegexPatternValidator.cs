/*
 * Property validator that matches the input's text against RegexPattern. Null or whitespace input
 * passes while CheckIfInputNullOrEmpty is off. With the flag on, the pattern is matched against an
 * empty string instead, so such input passes only if the pattern accepts empty text.
 */
using System.Text.RegularExpressions;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core.Validations
{
    public class IsInAccordanceWithRegexPatternValidator : PropertyValidator, IIsInAccordanceWithRegexPatternValidator
    {
        public IsInAccordanceWithRegexPatternValidator(ITranslation translation) : base(translation)
        {
        }
        public string RegexPattern { get; set; }
        public bool CheckIfInputNullOrEmpty { get; set; }

        public override bool IsValid(object propValue)
        {
            if (propValue == null || string.IsNullOrWhiteSpace(propValue.ToString()))
            {
                if (!CheckIfInputNullOrEmpty)
                {
                    return true;
                }
                else
                {
                    propValue = string.Empty;
                }
            }

            // The match may occur anywhere in the text unless the pattern is anchored; a null
            // RegexPattern throws ArgumentNullException.
            return Regex.IsMatch(propValue.ToString(), RegexPattern);
        }
    }
}
