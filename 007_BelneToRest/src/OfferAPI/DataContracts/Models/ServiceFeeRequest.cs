using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Minimal service fee request, made only of identifying codes. Null fields are left out.
        /// </summary>
        [Serializable]
        [DataContract(Name = "service-fee-request", Namespace = "offer")]
        [XmlRoot(Namespace = "http://vendor.example/offer")]
        public class ServiceFeeRequest   {
            /// <summary>
            /// Gets or Sets CustomerNumber
            /// </summary>
            [DataMember(Name="customer-number", EmitDefaultValue = false)]
            public string CustomerNumber { get; set; }
            /// <summary>
            /// Gets or Sets ArrangementNumber
            /// </summary>
            [DataMember(Name="arrangement-number", EmitDefaultValue = false)]
            public string ArrangementNumber { get; set; }
            /// <summary>
            /// Gets or Sets ServiceCode
            /// </summary>
            [DataMember(Name="service-code", EmitDefaultValue = false)]
            public string ServiceCode { get; set; }
            /// <summary>
            /// Gets or Sets ChannelCode
            /// </summary>
            [DataMember(Name="channel-code", EmitDefaultValue = false)]
            public string ChannelCode { get; set; }
        }
}
