/*
 * Property validator that accepts only the exact text 97, 11 or 00. Null or whitespace input
 * passes while CheckIfInputNullOrEmpty is off. With the flag on, such input is matched as an empty
 * string and fails.
 */
using System.Text.RegularExpressions;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core.Validations
{
    public class IsReferenceModelSupported : PropertyValidator, IIsReferenceModelSupported
    {
        public IsReferenceModelSupported(ITranslation translation) : base(translation)
        {
        }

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

            return Regex.IsMatch(propValue.ToString(), @"^(97|11|00)$");
        }
    }
}
