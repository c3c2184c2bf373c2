using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Query for required documentation. All four fields are optional strings and are passed on
        /// as given. An omitted field is absent from the request rather than sent as empty.
        /// </summary>
        [Serializable]
        [DataContract(Name = "required-documentation-request", Namespace = "offer")]
        [XmlRoot(Namespace = "http://vendor.example/offer")]
        public class RequiredDocumentationRequest   {
            /// <summary>
            /// Gets or Sets ProductCode
            /// </summary>
            [DataMember(Name="product-code", EmitDefaultValue = false)]
            public string ProductCode { get; set; }
            /// <summary>
            /// Gets or Sets WorkItemType
            /// </summary>
            [DataMember(Name="work-item-type", EmitDefaultValue = false)]
            public string WorkItemType { get; set; }
            /// <summary>
            /// Gets or Sets WorkItemPhase
            /// </summary>
            [DataMember(Name="work-item-phase", EmitDefaultValue = false)]
            public string WorkItemPhase { get; set; }
            /// <summary>
            /// Gets or Sets EmploymentType
            /// </summary>
            [DataMember(Name="employment-type", EmitDefaultValue = false)]
            public string EmploymentType { get; set; }
        }
}
