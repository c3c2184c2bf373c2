namespace BelneTo.DEM.Payment.Models
{
    /// <summary>
    /// Represents a standing order balance transfer object.
    /// </summary>
    public class StandingOrderBalanceTransferObject : StandingOrderTransferObject
    {
        /// <summary>
        /// Only the sub-kind reaches the payment base; the first argument is not used by the shared
        /// standing-order constructor.
        /// </summary>
        public StandingOrderBalanceTransferObject() : base("standing-order", "balance-transfer")
        {

        }
    }
}
