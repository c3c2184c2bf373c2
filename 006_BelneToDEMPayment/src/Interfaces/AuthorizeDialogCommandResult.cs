using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// What InitiatePaymentAsync returns when the user cancelled the authorization dialog.
    /// </summary>
    public class AuthorizeDialogCommandResult : CommandResult
    {
        public bool IsCancelled { get; set; }
    }
}
