using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Initiate card issuance command
    /// </summary>
    [Serializable]
    [DataContract(Name = "initiate-card-issuance-command", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class InitiateCardIssuanceCommand
    {
        /// <summary>
        /// Product code
        /// </summary>
        [DataMember(Name = "product-code", EmitDefaultValue = false)]
        public string ProductCode { get; set; }

        /// <summary>
        /// Customer number
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Cardholder name
        /// </summary>
        [DataMember(Name = "card-holder", EmitDefaultValue = false)]
        public string CardHolder { get; set; }

        /// <summary>
        /// Embossement line number 1
        /// </summary>
        [DataMember(Name = "embossement-line-1", EmitDefaultValue = false)]
        public string EmbossementLine1 { get; set; }

        /// <summary>
        /// Embossement line number 2
        /// </summary>
        [DataMember(Name = "embossement-line-2", EmitDefaultValue = false)]
        public string EmbossementLine2 { get; set; }

        /// <summary>
        /// Origination
        /// </summary>
        [DataMember(Name = "origination", EmitDefaultValue = false)]
        public OriginationInfo Origination { get; set; }

        /// <summary>
        /// Flag indicating whether card is primary
        /// </summary>
        [DataMember(Name = "is-primary", EmitDefaultValue = false)]
        public bool? IsPrimary { get; set; }

        /// <summary>
        /// List of accounts related to the cardholder
        /// </summary>
        [DataMember(Name = "accounts", EmitDefaultValue = false)]
        public List<RelatedAccountInfo> Accounts { get; set; }

        /// <summary>
        /// Payment card number of primary card
        /// </summary>
        [DataMember(Name = "primary-card-number", EmitDefaultValue = false)]
        public string PrimaryCardNumber { get; set; }

        /// <summary>
        /// Processing template code
        /// </summary>
        [DataMember(Name = "processing-template-code", EmitDefaultValue = false)]
        public string ProcessingTemplateCode { get; set; }
    }
}
