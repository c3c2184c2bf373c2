namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;
    using BelneTo.Rest.Common.DataContracts;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Representation of Bill scheme in database.
    /// </summary>
    [DataContract(Name = "bill", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class Bill 
    { 
        /// <summary>
        /// System unique bill ID.
        /// </summary>
        [DataMember(Name="bill-id", EmitDefaultValue=false)]

        public string BillId { get; set; }

        /// <summary>
        /// System unique subscription ID.
        /// </summary>
        [DataMember(Name="subscription-id", EmitDefaultValue=false)]

        public string SubscriptionId { get; set; }

        /// <summary>
        /// Gets or Sets AmountDue
        /// </summary>
        [DataMember(Name="amount-due", EmitDefaultValue=false)]

        public Currency AmountDue { get; set; }

        /// <summary>
        /// Current bill status: created, not_paid, snoozed, paid, etc.
        /// </summary>
        [DataMember(Name="payment-status", EmitDefaultValue=false)]

        public string PaymentStatus { get; set; }

        /// <summary>
        /// Date when bill is registered.
        /// </summary>
        [DataMember(Name="invoicing-date", EmitDefaultValue=false)]

        public DateTime? InvoicingDate { get; set; }

        /// <summary>
        /// Bill due date to pay.
        /// </summary>
        [DataMember(Name="due-date", EmitDefaultValue=false)]

        public DateTime? DueDate { get; set; }

        /// <summary>
        /// Link to dynamic representation of bill and payment options.
        /// </summary>
        [DataMember(Name="bill-presentation-url", EmitDefaultValue=false)]

        public string BillPresentationUrl { get; set; }

        /// <summary>
        /// Gets or Sets BillReference
        /// </summary>
        [DataMember(Name="bill-reference", EmitDefaultValue=false)]

        public string BillReference { get; set; }

        /// <summary>
        /// Gets or Sets BillReferenceModel
        /// </summary>
        [DataMember(Name="bill-reference-model", EmitDefaultValue=false)]

        public string BillReferenceModel { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;
    using BelneTo.Rest.Common.DataContracts;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Representation of Bill list scheme.
    /// </summary>
    [DataContract(Name = "bill-list", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class BillList : PagedList
    { 
        /// <summary>
        /// Gets or Sets TotalAmountDue
        /// </summary>
        [DataMember(Name="total-amount-due", EmitDefaultValue=false)]

        public Currency TotalAmountDue { get; set; }

        /// <summary>
        /// Gets or Sets Bills
        /// </summary>
        [DataMember(Name="bills", EmitDefaultValue=false)]

        public List<Bill> Bills { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Representation of business problem scheme
    /// </summary>
    [DataContract(Name = "business-problem", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class BusinessProblem 
    { 
        /// <summary>
        /// Standard REST API error code
        /// </summary>
        [DataMember(Name="problem", EmitDefaultValue=false)]
        public string Problem { get; set; }

        /// <summary>
        /// One of the predefined message in language of request.
        /// </summary>
        [DataMember(Name="message", EmitDefaultValue=false)]
        public string Message { get; set; }

        /// <summary>
        /// Optional string with details in case of exception.
        /// </summary>
        [DataMember(Name="details", EmitDefaultValue=false)]

        public string Details { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Command for canceling subscription
    /// </summary>
    [DataContract(Name = "cancel-subscription-command", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class CancelSubscriptionCommand 
    { 
        /// <summary>
        /// Reason of cancelation as additional information.
        /// </summary>
        [DataMember(Name="cancelation-reason", EmitDefaultValue=false)]

        public string CancelationReason { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Contract for currency amount.
    /// </summary>
    [DataContract(Name = "currency", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class Currency 
    { 
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="amount", EmitDefaultValue=true)]

        public decimal Amount { get; set; }

        /// <summary>
        /// Code of currency according to ISO 4217
        /// </summary>
        [DataMember(Name="code", EmitDefaultValue=false)]

        public string Code { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Debtor with name and account details.
    /// </summary>
    [DataContract(Name = "debtor", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class Debtor 
    { 
        /// <summary>
        /// Payer/debtor name
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]

        public string Name { get; set; }

        /// <summary>
        /// Payer/debtor address, e.g. street and number
        /// </summary>
        [DataMember(Name="address", EmitDefaultValue=false)]

        public string Address { get; set; }

        /// <summary>
        /// Payer/debtor city
        /// </summary>
        [DataMember(Name="city", EmitDefaultValue=false)]

        public string City { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Geolocation of issuer
    /// </summary>
    [DataContract(Name = "geolocation", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class Geolocation 
    { 
        /// <summary>
        /// Latitude in WGS84 format.
        /// </summary>
        [DataMember(Name="lat", EmitDefaultValue=false)]

        public string Lat { get; set; }

        /// <summary>
        /// Longitude in WGS84 format.
        /// </summary>
        [DataMember(Name="lon", EmitDefaultValue=false)]

        public string Lon { get; set; }

        /// <summary>
        /// Mapped address for geolocation, e.g. street number - postal code/city.
        /// </summary>
        [DataMember(Name="mapped-address", EmitDefaultValue=false)]

        public string MappedAddress { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Issuer resource scheme
    /// </summary>
    [DataContract(Name = "issuer", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class Issuer 
    { 
        /// <summary>
        /// Issuer id.
        /// </summary>
        [DataMember(Name="issuer-id", EmitDefaultValue=false)]

        public string IssuerId { get; set; }

        /// <summary>
        /// Gets or Sets LogoUrl
        /// </summary>
        [DataMember(Name="logo-url", EmitDefaultValue=false)]

        public string LogoUrl { get; set; }

        /// <summary>
        /// Gets or Sets GroupId
        /// </summary>
        [DataMember(Name="group-id", EmitDefaultValue=false)]

        public string GroupId { get; set; }

        /// <summary>
        /// Issuer name
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]

        public string Name { get; set; }

        /// <summary>
        /// Issuer address, e.g. street and number
        /// </summary>
        [DataMember(Name="address", EmitDefaultValue=false)]

        public string Address { get; set; }

        /// <summary>
        /// Issuer city
        /// </summary>
        [DataMember(Name="city", EmitDefaultValue=false)]

        public string City { get; set; }

        /// <summary>
        /// Id of country in which issuer operates
        /// </summary>
        [DataMember(Name="country", EmitDefaultValue=false)]

        public string Country { get; set; }

        /// <summary>
        /// Issuers fiscal code
        /// </summary>
        [DataMember(Name="fiscal-code", EmitDefaultValue=false)]

        public string FiscalCode { get; set; }

        /// <summary>
        /// Mandate type which issuer offer.
        /// </summary>
        [DataMember(Name="mandate-type", EmitDefaultValue=false)]

        public string MandateType { get; set; }

        /// <summary>
        /// Gets or Sets Geolocation
        /// </summary>
        [DataMember(Name="geolocation", EmitDefaultValue=false)]

        public Geolocation Geolocation { get; set; }

        /// <summary>
        /// Issuer account number
        /// </summary>
        [DataMember(Name="account-number", EmitDefaultValue=false)]

        public string AccountNumber { get; set; }

        /// <summary>
        /// Day when issuer is doing invoicing.
        /// </summary>
        [DataMember(Name="invoicing-day", EmitDefaultValue=false)]

        public int? InvoicingDay { get; set; }

        /// <summary>
        /// Day value sent under the "due-day" member, next to InvoicingDay. It is nullable, so
        /// EmitDefaultValue=false leaves the member out only when the value is null. A value of 0
        /// is still written, because the default of int? is null and not 0. A reader that leaves
        /// the member unset keeps null, which tells "not sent" apart from any real day number.
        /// Changing this to a plain int would make 0 the default, so a day of 0 would drop out of
        /// the payload and read back the same as a missing value.
        /// </summary>
        [DataMember(Name="due-day", EmitDefaultValue=false)]

        public int? DueDay { get; set; }

        /// <summary>
        /// Legacy issuer config parameters. For expanded information.
        /// </summary>
        [DataMember(Name="issuing-period", EmitDefaultValue=false)]

        public string IssuingPeriod { get; set; }

        /// <summary>
        /// Indicate if due date is taken from IPS file.
        /// </summary>
        [DataMember(Name="due-date-in-file", EmitDefaultValue=false)]

        public bool? DueDateInFile { get; set; }

        /// <summary>
        /// Gets or Sets IssuerReference
        /// </summary>
        [DataMember(Name="issuer-reference", EmitDefaultValue=false)]

        public ReferenceSpec IssuerReference { get; set; }

        /// <summary>
        /// Array of required issuer fields to set in new subscription
        /// </summary>
        [DataMember(Name="issuer-fields", EmitDefaultValue=false)]

        public List<IssuerField> IssuerFields { get; set; }

        /// <summary>
        /// Link to PDF specimen of payment slip. Only if issuer has overriden presentation HTML.
        /// </summary>
        [DataMember(Name="payment-slip-specimen-url", EmitDefaultValue=false)]

        public string PaymentSlipSpecimenUrl { get; set; }

        /// <summary>
        /// Indicate whether direct debit is enabled
        /// </summary>
        [DataMember(Name="is-direct-debit-enabled", EmitDefaultValue=false)]

        public bool? IsDirectDebitEnabled { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Required issuer field to set in new subscription
    /// </summary>
    [DataContract(Name = "issuer-field", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class IssuerField 
    { 
        /// <summary>
        /// Name of field, as required for registering subscription.
        /// </summary>
        [DataMember(Name="field-name", EmitDefaultValue=false)]

        public string FieldName { get; set; }

        /// <summary>
        /// Type of field
        /// </summary>
        [DataMember(Name="field-type", EmitDefaultValue=false)]

        public string FieldType { get; set; }

        /// <summary>
        /// Gets or Sets MinLenght
        /// </summary>
        [DataMember(Name="min-lenght", EmitDefaultValue=false)]

        public decimal? MinLenght { get; set; }

        /// <summary>
        /// Gets or Sets MaxLenght
        /// </summary>
        [DataMember(Name="max-lenght", EmitDefaultValue=false)]

        public decimal? MaxLenght { get; set; }

        /// <summary>
        /// Gets or Sets IsRequired
        /// </summary>
        [DataMember(Name="is-required", EmitDefaultValue=false)]

        public bool? IsRequired { get; set; }

        /// <summary>
        /// MIME type of data in file attachment, if file type is selected.
        /// </summary>
        [DataMember(Name="format", EmitDefaultValue=false)]

        public string Format { get; set; }

        /// <summary>
        /// Contains input mask regular expression for validating field input value.
        /// </summary>
        [DataMember(Name="edit-mask", EmitDefaultValue=false)]

        public string EditMask { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;
    using BelneTo.Rest.Common.DataContracts;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Resource of issuer list.
    /// </summary>
    [DataContract(Name = "issuer-list", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class IssuerList : PagedList
    { 
        /// <summary>
        /// Gets or Sets Issuers
        /// </summary>
        [DataMember(Name="issuers", EmitDefaultValue=false)]

        public List<Issuer> Issuers { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Specification of reference for issuer.
    /// </summary>
    [DataContract(Name = "reference-spec", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class ReferenceSpec 
    { 
        /// <summary>
        /// Model of bill reference, e.g. 97 for modulo based reference.
        /// </summary>
        [DataMember(Name="model", EmitDefaultValue=false)]

        public int? Model { get; set; }

        /// <summary>
        /// Minimum length of issuer reference string.
        /// </summary>
        [DataMember(Name="min-length", EmitDefaultValue=false)]

        public int? MinLength { get; set; }

        /// <summary>
        /// Maximum length of issuer reference string.
        /// </summary>
        [DataMember(Name="max-length", EmitDefaultValue=false)]

        public int? MaxLength { get; set; }

        /// <summary>
        /// Issuer reference format.
        /// </summary>
        [DataMember(Name="format", EmitDefaultValue=false)]

        public string Format { get; set; }

        /// <summary>
        /// Mask for checking characters in issuer reference text box.
        /// </summary>
        [DataMember(Name="edit-mask", EmitDefaultValue=false)]

        public string EditMask { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Command with data for registering subscription.
    /// </summary>
    [DataContract(Name = "register-subscription-command", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class RegisterSubscriptionCommand 
    { 
        /// <summary>
        /// User friendly name for subscription, e.g. 'Month bills'.
        /// </summary>
        [DataMember(Name="friendly-name", EmitDefaultValue=false)]

        public string FriendlyName { get; set; }

        /// <summary>
        /// Issuer id.
        /// </summary>
        [DataMember(Name="issuer-id", EmitDefaultValue=false)]

        public string IssuerId { get; set; }

        /// <summary>
        /// Beginning of time interval for payment 
        /// </summary>
        [DataMember(Name="start-date", EmitDefaultValue=false)]

        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Gets or Sets Debtor
        /// </summary>
        [DataMember(Name="debtor", EmitDefaultValue=false)]

        public Debtor Debtor { get; set; }

        /// <summary>
        /// Issuer reference value for debtor. 
        /// </summary>
        [DataMember(Name="issuer-reference", EmitDefaultValue=false)]

        public string IssuerReference { get; set; }

        /// <summary>
        /// Gets or Sets DebtorAccount
        /// </summary>
        [DataMember(Name="debtor-account", EmitDefaultValue=false)]

        public string DebtorAccount { get; set; }

        /// <summary>
        /// Gets or Sets BillPaymentKind
        /// </summary>
        [DataMember(Name="bill-payment-kind", EmitDefaultValue=false)]

        public string BillPaymentKind { get; set; }

        /// <summary>
        /// Gets or Sets EffectiveDate
        /// </summary>
        [DataMember(Name="effective-date", EmitDefaultValue=false)]

        public DateTime? EffectiveDate { get; set; }

        /// <summary>
        /// Ending of time interval for payment 
        /// </summary>
        [DataMember(Name="end-date", EmitDefaultValue=false)]

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Indicate whether to notify debtor when new bill is generated.
        /// </summary>
        [DataMember(Name="bill-received-alert", EmitDefaultValue=false)]

        public bool? BillReceivedAlert { get; set; }

        /// <summary>
        /// Indicate whether to notify debtor when bill has due date.
        /// </summary>
        [DataMember(Name="bill-due-alert", EmitDefaultValue=false)]

        public bool? BillDueAlert { get; set; }

        /// <summary>
        /// Indicate whether to notify debtor when bill has almost reached the due date.
        /// </summary>
        [DataMember(Name="bill-almost-due-alert", EmitDefaultValue=false)]

        public bool? BillAlmostDueAlert { get; set; }

        /// <summary>
        /// Collection of attachments for subscription.
        /// </summary>
        [DataMember(Name="attachments", EmitDefaultValue=false)]

        public List<Attachment> Attachments { get; set; }

        /// <summary>
        /// Gets or Sets MaximalAmount
        /// </summary>
        [DataMember(Name="maximal-amount", EmitDefaultValue=false)]

        public Currency MaximalAmount { get; set; }

        /// <summary>
        /// Mandate type for subscription.
        /// </summary>
        [DataMember(Name="mandate-type", EmitDefaultValue=false)]

        public string MandateType { get; set; }

        /// <summary>
        /// Gets or Sets UtilityFields
        /// </summary>
        [DataMember(Name="utility-fields", EmitDefaultValue=false)]

        public List<UtilityField> UtilityFields { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Result of resource creation.
    /// </summary>
    [DataContract(Name = "resource-created-result", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class ResourceCreatedResult 
    { 
        /// <summary>
        /// Resource identified, e.g. subscriptionId.
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]

        public string Id { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Resource of subscription for issuer
    /// </summary>
    [DataContract(Name = "subscription", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class Subscription 
    { 
        /// <summary>
        /// System unique id of subscription.
        /// </summary>
        [DataMember(Name="subscription-id", EmitDefaultValue=false)]

        public string SubscriptionId { get; set; }

        /// <summary>
        /// User friendly name for subscription, e.g. 'Month bills'.
        /// </summary>
        [DataMember(Name="friendly-name", EmitDefaultValue=false)]

        public string FriendlyName { get; set; }

        /// <summary>
        /// Issuer id.
        /// </summary>
        [DataMember(Name="issuer-id", EmitDefaultValue=false)]

        public string IssuerId { get; set; }

        /// <summary>
        /// Issuer reference value for debtor.
        /// </summary>
        [DataMember(Name="issuer-reference", EmitDefaultValue=false)]

        public string IssuerReference { get; set; }

        /// <summary>
        /// Subscription status
        /// </summary>
        [DataMember(Name="status", EmitDefaultValue=false)]

        public string Status { get; set; }

        /// <summary>
        /// Gets or Sets Debtor
        /// </summary>
        [DataMember(Name="debtor", EmitDefaultValue=false)]

        public Debtor Debtor { get; set; }

        /// <summary>
        /// IBAN of debtor
        /// </summary>
        [DataMember(Name="debtor-account", EmitDefaultValue=false)]

        public string DebtorAccount { get; set; }

        /// <summary>
        /// Subscription payment kind
        /// </summary>
        [DataMember(Name="bill-payment-kind", EmitDefaultValue=false)]

        public string BillPaymentKind { get; set; }

        /// <summary>
        /// Mandate type for subscription.
        /// </summary>
        [DataMember(Name="mandate-type", EmitDefaultValue=false)]

        public string MandateType { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="amount", EmitDefaultValue=false)]

        public Currency Amount { get; set; }

        /// <summary>
        /// Beginning of time interval for payment 
        /// </summary>
        [DataMember(Name="start-date", EmitDefaultValue=false)]

        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Ending of time interval for payment 
        /// </summary>
        [DataMember(Name="end-date", EmitDefaultValue=false)]

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or Sets EffectiveDate
        /// </summary>
        [DataMember(Name="effective-date", EmitDefaultValue=false)]

        public DateTime? EffectiveDate { get; set; }

        /// <summary>
        /// Gets or Sets IssuerFields
        /// </summary>
        [DataMember(Name="issuer-fields", EmitDefaultValue=false)]

        public List<UtilityField> IssuerFields { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;
    using BelneTo.Rest.Common.DataContracts;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Resource of subscription list.
    /// </summary>
    [DataContract(Name = "subscription-list", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class SubscriptionList : PagedList
    { 
        /// <summary>
        /// Gets or Sets Subscriptions
        /// </summary>
        [DataMember(Name="subscriptions", EmitDefaultValue=false)]

        public List<Subscription> Subscriptions { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Headers received in subscription creation response.
    /// </summary>
    [DataContract(Name = "Subscriptions-Register-Headers", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class SubscriptionsRegisterHeaders 
    { 
        /// <summary>
        /// URI to key point of information of the newly created Subscription resource in Json format.
        /// </summary>
        [DataMember(Name="Location", EmitDefaultValue=false)]

        public string Location { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Additional issuer specific fields
    /// </summary>
    [DataContract(Name = "utility-field", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class UtilityField 
    { 
        /// <summary>
        /// Field name
        /// </summary>
        [DataMember(Name="field-name", EmitDefaultValue=false)]

        public string FieldName { get; set; }

        /// <summary>
        /// Field value
        /// </summary>
        [DataMember(Name="field-value", EmitDefaultValue=false)]

        public string FieldValue { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Contract for validation problem.
    /// </summary>
    [DataContract(Name = "validation-problem", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class ValidationProblem 
    { 
        /// <summary>
        /// Gets or Sets Errors
        /// </summary>
        [DataMember(Name="errors", EmitDefaultValue=false)]

        public List<ValidationProblemErrorsItem> Errors { get; set; }
    }
}
namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Validation error description.
    /// </summary>
    [DataContract(Name = "validation-problem_errorsItem", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class ValidationProblemErrorsItem 
    { 
        /// <summary>
        /// XML tag of input parameter.
        /// </summary>
        [DataMember(Name="tag", EmitDefaultValue=false)]

        public string Tag { get; set; }

        /// <summary>
        /// Standardized short error description
        /// </summary>
        [DataMember(Name="error", EmitDefaultValue=false)]

        public string Error { get; set; }

        /// <summary>
        /// Validation error message.
        /// </summary>
        [DataMember(Name="message", EmitDefaultValue=false)]

        public string Message { get; set; }
    }
}
