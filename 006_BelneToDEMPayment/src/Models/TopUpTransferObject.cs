namespace BelneTo.DEM.Payment.Models
{
    /// <summary>
    /// Represents a topup transfer object.
    /// </summary>
    public class TopUpTransferObject : PaymentTransferObject
    {
        /// <summary>
        /// The phone number of the phone to top-up - "national" on creditor-side or "international" on debtor-side. 
        /// </summary>
        protected string msisdn;

        /// <summary>
        /// Represents a operator code.
        /// </summary>
        protected string operatorCode;

        /// <summary>
        /// No field is preset; operator code and number stay null until the user enters them.
        /// </summary>
        public TopUpTransferObject() : base("topup-transfer")
        {
            
        }

        /// <summary>
        /// Gets the PhoneNumber.
        /// </summary>
        public string PhoneNumber => OperatorCode + Msisdn;

        /// <summary>
        /// Gets or sets the OperatorCode.
        /// </summary>
        public string OperatorCode
        {
            // Changing this does not raise a notification for PhoneNumber, so views bound to the
            // combined number do not refresh from this setter.
            get => operatorCode;
            set => SetProperty(ref operatorCode, value);
        }

        /// <summary>
        /// Gets or sets the Msisdn.
        /// </summary>
        public string Msisdn
        {
            // Concatenated after the operator code in PhoneNumber; a null part contributes an
            // empty string, so either half alone still yields a result.
            get => msisdn;
            set => SetProperty(ref msisdn, value);
        }
    }
}
