/*
 * Property validator that passes when the input's date is on or before DefinedDate's date,
 * ignoring time of day; DefinedDate defaults to the moment of construction. Null passes unless
 * CheckIfInputNullOrEmpty is set. Any exception during conversion makes it fail.
 */
using System;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core.Validations
{
    public class IsLaterThanDefinedDateValidator : PropertyValidator, IIsLaterThanDefinedDateValidator
    {
        public IsLaterThanDefinedDateValidator(ITranslation translation) : base(translation)
        {
            DefinedDate = DateTime.Now;
        }

        public DateTime DefinedDate { get; set; }
        public bool CheckIfInputNullOrEmpty { get; set; }

        public override bool IsValid(object propValue)
        {
            if (propValue == null)
            {
                return !CheckIfInputNullOrEmpty;
            }
            try
            {
                // The same calendar day compares as 0 and passes; the next day fails.
                return DateTime.Compare(propValue.ToString().ToDateTime().Date, DefinedDate.Date) <= 0;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
