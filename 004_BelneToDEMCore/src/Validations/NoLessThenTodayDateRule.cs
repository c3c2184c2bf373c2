/*
 * Validation rule that passes when the text parses as a date-time not before today's local
 * midnight, so any time today passes. Null and unparseable text fail; parsing follows the current
 * culture.
 */
using System;

namespace BelneTo.DEM.Core.Validations
{
    public class NoLessThenTodayDateRule<T> : IValidationRule
    {
        public string ValidationMessage { get; set; }

        public bool Check(object value)
        {
            if (value == null)
            {
                return false;
            }

            DateTime convertedInput;
            if (!DateTime.TryParse(value.ToString(), out convertedInput))
            {
                return false;
            }
            else if (convertedInput < DateTime.Now.Date)
            {
                return false;
            }
            return true;
        }
    }
}
