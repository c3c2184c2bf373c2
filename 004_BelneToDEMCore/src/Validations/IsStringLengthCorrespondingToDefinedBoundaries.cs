/*
 * Property validator that checks a string's length lies between MinLenght and MaxLenght, both
 * inclusive. Null or whitespace input passes while CheckIfInputNullOrEmpty is off; with the flag
 * on, it is treated as an empty string of length 0.
 */
using System;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core.Validations
{
    public class IsStringLengthCorrespondingToDefinedBoundaries : PropertyValidator, IIsStringLengthCorrespondingToDefinedBoundaries
    {
        public IsStringLengthCorrespondingToDefinedBoundaries(ITranslation translation) : base(translation)
        {
        }

        public int MinLenght { get; set; }
        public int MaxLenght { get; set; }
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

            // A non-blank value that is not a string throws InvalidCastException instead of
            // returning false, so the number 5 throws.
            if (propValue.GetType().FullName != typeof(string).FullName)
            {
                throw new System.InvalidCastException("Cannot perform NotNullOrEmptyStringValidator validation for a value that is not a string type!");
            }

            // With MinLenght 2 and MaxLenght 5, "abc" passes and "abcdef" fails; spaces inside the
            // text count toward the length.
            return propValue.ToString().Length >= MinLenght && propValue.ToString().Length <= MaxLenght;
        }
    }
}
