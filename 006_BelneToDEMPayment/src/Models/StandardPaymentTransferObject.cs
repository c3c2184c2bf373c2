using BelneTo.DEM.Core.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Models
{
    /// <summary>
    /// Represents a standard payment transfer object.
    /// </summary>
    public class StandardPaymentTransferObject : PaymentTransferObject
    {
        /// <summary>
        /// A value that denotes a free text description of a payment transfer transaction, entered by the Payer. 
        /// </summary>
        protected string paymentDescription;

        /// <summary>
        /// Addition information about the payment purpose. 
        /// </summary>
        protected PaymentCode purposeCode;

        /// <summary>
        /// Indicates whether to reserve funds for a date in the future while transaction is in progress. 
        /// </summary>
        protected bool reserveFunds;

        /// <summary>
        /// Determines, in addition to type and subtype, the input / output interface or payment channel to be utilized for processing this payment. 
        /// </summary>
        protected string instrumentCode;

        /// <summary>
        /// The referencing model used for expressing a payment reference. 
        /// </summary>
        protected string creditorReferenceModel;

        /// <summary>
        /// Creditor Reference / Structured Communication in NL. 
        /// </summary>
        protected string creditorReference;

        /// <summary>
        /// Represents a Media object.
        /// </summary>
        protected Media media;

        /// <summary>
        /// The string passed to the base constructor identifies this as a credit transfer; the
        /// standing-order credit transfer passes the same value as its sub-kind.
        /// </summary>
        public StandardPaymentTransferObject() : base("credit-transfer")
        {
            // Preset so a new transfer already names an instrument; callers that need a different
            // channel overwrite it through InstrumentCode.
            instrumentCode = "pp30";
            // Purpose code and media start as empty objects rather than null, so bindings and code
            // reading their members work before anything is filled in.
            PurposeCode = new PaymentCode();
            Media = new Media();
        }

        /// <summary>
        /// Gets or sets the PaymentDescription.
        /// </summary>
        public string PaymentDescription
        {
            get => paymentDescription;
            // SetProperty raises change notification for the UI; assigning the field directly
            // would update the value without refreshing bound views.
            set => SetProperty(ref paymentDescription, value);
        }

        /// <summary>
        /// Gets or sets the PurposeCode.
        /// </summary>
        public PaymentCode PurposeCode
        {
            get => purposeCode;
            // Replacing the whole PaymentCode notifies; changes made inside the existing instance
            // go through that object, not through this property.
            set => SetProperty(ref purposeCode, value);
        }

        /// <summary>
        /// Gets or sets whether to reserve funds for a date in the future while transaction is in progress.
        /// </summary>
        public bool ReserveFunds
        {
            get => reserveFunds;
            // Defaults to false, so funds are only reserved when the user turns it on.
            set => SetProperty(ref reserveFunds, value);
        }

        /// <summary>
        /// Gets or sets the InstrumentCode.
        /// </summary>
        public string InstrumentCode
        {
            get => instrumentCode;
            set => SetProperty(ref instrumentCode, value);
        }

        /// <summary>
        /// Gets or sets the CreditorReferenceModel.
        /// </summary>
        public string CreditorReferenceModel
        {
            get => creditorReferenceModel;
            set => SetProperty(ref creditorReferenceModel, value);
        }

        /// <summary>
        /// Gets or sets the CreditorReference.
        /// </summary>
        public string CreditorReference
        {
            get => creditorReference;
            set => SetProperty(ref creditorReference, value);
        }

        /// <summary>
        /// Gets or sets the Media.
        /// </summary>
        public Media Media
        {
            get => media;
            // Setting null here removes the default Media created in the constructor, so readers
            // must then handle null.
            set => SetProperty(ref media, value);
        }
    }
}
