namespace BelneTo.DEM.Payment.Models
{
    /// <summary>
    /// Represents a standing order credit transfer object.
    /// </summary>
    public class StandingOrderCreditTransferObject : StandingOrderTransferObject
    {
        /// <summary>
        /// Same shape as the balance-transfer variant; only the sub-kind differs, which also
        /// becomes the default product code.
        /// </summary>
        public StandingOrderCreditTransferObject() : base("standing-order", "credit-transfer")
        {

        }
    }
}
