namespace BelneTo.DEM.Core
{
    /// <summary>
    /// The fields of an instant payment QR code, as the payment plugin reads and writes them.
    /// </summary>
    public class TransactionWrapper
    {
        public string PayeeAccountNumber { get; set; }

        public string PayeeName { get; set; }

        public string PayeeAddress { get; set; }

        public string PayeeCity { get; set; }

        /// <summary>
        /// Currency letters followed by the amount.
        /// </summary>
        public string AmountAndCurrency { get; set; }

        public string PayerAddress { get; set; }

        public string PayerCity { get; set; }

        public string PaymentCode { get; set; }

        public string PaymentPurpose { get; set; }

        /// <summary>
        /// Payment reference.
        /// </summary>
        public string Ro { get; set; }

        public string TransactionIdentificationCode { get; set; }
    }
}
