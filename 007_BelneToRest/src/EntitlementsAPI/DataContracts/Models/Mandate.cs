using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.Models
{
    /// <summary>
    /// Mandate
    /// </summary>
    [DataContract(Name = "mandate", Namespace = "entitlements")]
    [XmlRoot(Namespace = "http://bankapi.example/entitlements")]
    [Serializable]
    public class Mandate
    {
        /// <summary>
        /// Unique mandate identifier.
        /// </summary>
        [DataMember(Name = "mandate-id", EmitDefaultValue = false)]
        public string MandateId { get; set; }

        /// <summary>
        /// Number that uniquely identifies within bank a arrangement that the mandate is related to.
        /// </summary>
        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }

        /// <summary>
        /// Kind of arrangement that the mandate is related to.
        /// </summary>
        [DataMember(Name = "arrangement-kind", EmitDefaultValue = false)]
        public string ArrangementKind { get; set; }

        /// <summary>
        /// Number that uniquely identifies within bank a customer that created/edited the mandate.
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// A list of channels through which the mandate can be used. If empty, mandate is applicable through all channels.
        /// </summary>
        [DataMember(Name = "applicable-channels", EmitDefaultValue = false)]
        public List<string> ApplicableChannels { get; set; }

        /// <summary>
        /// A list of services that the mandate is applicable to
        /// </summary>
        [DataMember(Name = "allowed-services", EmitDefaultValue = false)]
        public List<string> AllowedServices { get; set; }

        /// <summary>
        /// The starting time of the mandate usage.
        /// </summary>
        [DataMember(Name = "effective-date", EmitDefaultValue = false)]
        public DateTime EffectiveDate { get; set; }

        /// <summary>
        /// The end time of the mandate usage.
        /// </summary>
        [DataMember(Name = "end-date", EmitDefaultValue = false)]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// The number of signatures, on a per activity basis, required by a mandate.
        /// </summary>
        [DataMember(Name = "required-signatures-number", EmitDefaultValue = false)]
        public int? RequiredSignaturesNumber { get; set; }

        /// <summary>
        /// If true, it indicates that customers are ordered and it should be taken into account.
        /// </summary>
        [DataMember(Name = "signature-order", EmitDefaultValue = false)]
        public bool? SignatureOrder { get; set; }

        /// <summary>
        /// List of mandate holders
        /// </summary>
        [DataMember(Name = "mandate-holders", EmitDefaultValue = false)]
        public List<MandateHolder> MandateHolders { get; set; }
    }
}
