/*
 * Validation rule that passes only when the value is a PurposeCode instance; null and any other
 * type fail.
 */
using BelneTo.DEM.Core;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Core.Validations
{
    public class PurpuseCodeRule<T> : IValidationRule
    {
        public string ValidationMessage { get; set; }

        public bool Check(object value)
        {
            return value is PurposeCode;
        }
    }
}
