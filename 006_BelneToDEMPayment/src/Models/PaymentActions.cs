namespace BelneTo.DEM.Payment.Models
{
    /// <summary>
    /// List of payment avaible actions.
    /// </summary>
    public enum PaymentActions : int
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Repeat payment.
        /// </summary>
        RepeatPayment,

        /// <summary>
        /// Save as template.
        /// </summary>
        SaveAsTemplate,

        /// <summary>
        /// New payment.
        /// </summary>
        NewPayment,

        /// <summary>
        /// Create standing order.
        /// </summary>
        CreateStandingOrder,

        /// <summary>
        /// Set geolocation.
        /// </summary>
        SetGeolocation,

        /// <summary>
        /// Set image.
        /// </summary>
        SetTransferImage,

        /// <summary>
        /// Tell friend.
        /// </summary>
        TellFriend,

        /// <summary>
        /// Download transfer receipt.
        /// </summary>
        DownloadTransferReceipt,

        /// <summary>
        /// See transfer list.
        /// </summary>
        SeeTransferList,

        /// <summary>
        /// Set PFM category.
        /// </summary>
        SetPfmCategory
    }
}
