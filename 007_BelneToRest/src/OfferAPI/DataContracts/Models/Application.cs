using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Summary of an offer or approval. The Kind member has no EmitDefaultValue setting, so it is
    /// always emitted, even as null; this keeps the discriminator present for mapping to the
    /// concrete application type.
    /// </summary>
    [DataContract(Name = "application", Namespace="offer")]
    [XmlRoot(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class Application
    {
        /// <summary>
        /// Application Kind
        /// this is a discriminator property that will be mapped to the corresponding type of application description
        /// </summary>
        [DataMember(Name="kind")]
        [BelneTo.Rest.Common.Attributes.Discriminator]
        public string Kind { get; set; }

        /// <summary>
        /// bank application identifier
        /// </summary>
        [DataMember(Name="application-number", EmitDefaultValue=false)]
        public string ApplicationNumber { get; set; }

        /// <summary>
        /// Application status
        /// [Value: Short description]
        /// Canceled: Application is withdrawn during the onboarding process due to technical error or not validated customer data.
        ///
        /// Rejected: Application is rejected due to bank policy, law or credit history.
        ///
        /// Approved: Application received positive response from the Bank
        ///
        /// InProcess: Workflow is running on application or it is still in scoring phase.
        ///
        /// Expired: Offer/Approval is expired and marked for deletion.
        ///
        /// Deleted: Offer/Approval is deleted.
        ///
        /// Created: Applications in CreditAssessmentService module starts with this status flag.
        ///
        /// Draft: Draft is always Self Service application
        /// </summary>
        [DataMember(Name="status", EmitDefaultValue=false)]
        public string Status { get; set; }

        /// <summary>
        /// Reference to offer for overdraft or respectively to loan application for which the overdraft is granted
        /// </summary>
        [DataMember(Name="parent-application-number", EmitDefaultValue=false)]
        public string ParentApplicationNumber { get; set; }

        /// <summary>
        /// Customer number in the bank of the customer owning this application. If applicant is not customer of the bank, the value may be a string "-"
        /// </summary>
        [DataMember(Name="customer-number", EmitDefaultValue=false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Customer Name for displaying purposes
        /// </summary>
        [DataMember(Name="customer-name", EmitDefaultValue=false)]
        public string CustomerName { get; set; }
    
        /// <summary>
        /// Bank product code. ProductName below is the display form of the same product.
        /// </summary>
        [DataMember(Name="product-code", EmitDefaultValue=false)]
        public string ProductCode { get; set; }
    
        /// <summary>
        /// Display name of the product; nothing in this class keeps it consistent with ProductCode.
        /// </summary>
        [DataMember(Name="product-name", EmitDefaultValue=false)]
        public string ProductName { get; set; }

        /// <summary>
        /// Account number created by the bank for reservation, example is load from director current account.
        /// </summary>
        [DataMember(Name="reserved-account-number", EmitDefaultValue=false)]
        public string ReservedAccountNumber { get; set; }
    
        /// <summary>
        /// This value is set through the signing-option endpoint, keyed by
        /// ApplicationsSetSigningOptionUriParams.
        /// </summary>
        [DataMember(Name="signing-option", EmitDefaultValue=false)]
        public string SigningOption { get; set; }
    
        /// <summary>
        /// The dates below are nullable and are omitted when unset. This class does not enforce any
        /// ordering between them.
        /// </summary>
        [DataMember(Name="created", EmitDefaultValue=false)]
        public DateTime? Created { get; set; }
    
        /// <summary>
        /// Date the application was requested. Null means unset and is omitted from the payload.
        /// </summary>
        [DataMember(Name="request-date", EmitDefaultValue=false)]
        public DateTime? RequestDate { get; set; }
    
        /// <summary>
        /// After this date the offer can move to the Expired status described above.
        /// </summary>
        [DataMember(Name="expiration-date", EmitDefaultValue=false)]
        public DateTime? ExpirationDate { get; set; }
    
        /// <summary>
        /// Time of the last change of Status.
        /// </summary>
        [DataMember(Name="status-changed", EmitDefaultValue=false)]
        public DateTime? StatusChanged { get; set; }
    
        /// <summary>
        /// Time of the last change to any part of the application.
        /// </summary>
        [DataMember(Name="last-modified", EmitDefaultValue=false)]
        public DateTime? LastModified { get; set; }
    
        /// <summary>
        /// Display name of whoever created the application. It is not an identifier.
        /// </summary>
        [DataMember(Name="created-by-name", EmitDefaultValue=false)]
        public string CreatedByName { get; set; }
    
        /// <summary>
        /// Free-text notes attached to the application.
        /// </summary>
        [DataMember(Name="comments", EmitDefaultValue=false)]
        public string Comments { get; set; }
    
        /// <summary>
        /// Current phase of the processing workflow, a finer-grained indicator than Status.
        /// </summary>
        [DataMember(Name="workitem-phase", EmitDefaultValue=false)]
        public string WorkitemPhase { get; set; }
    }
}
