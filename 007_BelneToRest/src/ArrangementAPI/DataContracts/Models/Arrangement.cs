/*
 * Defines the base arrangement contract that the account, card access, electronic access and other
 * product contracts extend with their own members. It carries identity, product and bundle codes,
 * status and dates, the related parties and accounts, and an optional installment plan and set of
 * conditions. Every member except Kind uses EmitDefaultValue = false, so null values are dropped
 * from the serialized form.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    /// <summary>
    /// No Order is set on any member, so DataContractSerializer writes these members alphabetically
    /// by data member name. Derived contracts write the base members first.
    /// </summary>
    [DataContract(Name = "arrangement", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class Arrangement
    {
        /// <summary>
        /// Kind is the only member with EmitDefaultValue = true, so a "kind" element is written
        /// even when the value is null.
        /// </summary>
        [BelneTo.Rest.Common.Attributes.Discriminator]
        [DataMember(Name = "kind", EmitDefaultValue = true)]
        public string Kind { get; set; }

        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }

        [DataMember(Name = "product-code", EmitDefaultValue = false)]
        public string ProductCode { get; set; }

        [DataMember(Name = "bundle-code", EmitDefaultValue = false)]
        public string BundleCode { get; set; }

        [DataMember(Name = "bundle-arrangement-number", EmitDefaultValue = false)]
        public string BundleArrangementNumber { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "contract-date", EmitDefaultValue = false)]
        public DateTime? ContractDate { get; set; }

        [DataMember(Name = "status-date", EmitDefaultValue = false)]
        public DateTime? StatusDate { get; set; }

        [DataMember(Name = "parties", EmitDefaultValue = false)]
        public List<ArrangementPartyRole> Parties { get; set; }

        [DataMember(Name = "accounts", EmitDefaultValue = false)]
        public List<ArrangementAccountInfo> Accounts { get; set; }

        [DataMember(Name = "contract-delivery-method", EmitDefaultValue = false)]
        public string ContractDeliveryMethod { get; set; }

        /// <summary>
        /// SyncTimestamp is a string, not a DateTime, so the serializer does no date parsing on it.
        /// ArrangementsSyncUriParams holds it in the same form.
        /// </summary>
        [DataMember(Name = "sync-timestamp", EmitDefaultValue = false)]
        public string SyncTimestamp { get; set; }

        [DataMember(Name = "installment-plan", EmitDefaultValue = false)]
        public InstallmentPlan InstallmentPlan { get; set; }

        [DataMember(Name = "conditions", EmitDefaultValue = false)]
        public ArrangementConditions Conditions { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }
    }
}
