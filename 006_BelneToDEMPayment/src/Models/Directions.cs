namespace BelneTo.DEM.Payment.Models
{
    /// <summary>
    /// Scope the meaning of <see cref="PaymentTransferObject"/> <see cref="PaymentTransferObject.Direction"/> property.
    /// </summary>
    public enum Directions
    {
        /// <summary>
        /// Buy.
        /// </summary>
        Buy,

        /// <summary>
        /// Sell.
        /// </summary>
        Sell,

        /// <summary>
        /// Conversion.
        /// </summary>
        Conversion,
    }
}
