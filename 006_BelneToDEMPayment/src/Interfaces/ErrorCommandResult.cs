using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// What InitiatePaymentAsync returns when the payment failed; the errors were already shown.
    /// </summary>
    public class ErrorCommandResult : CommandResult
    {
        public string ErrorMessage { get; set; }
    }
}
