/*
 * Carries the customer identifier as the URI parameter for a customer responses request.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MtsAPI.DataContracts.UriParams
{
        /// <summary>
        /// CustomerId is the only member and is omitted when null.
        /// </summary>
        [Serializable]
        [DataContract(Name = "customer-responses-request-uri-params", Namespace = "mts")]
        public class CustomerResponsesRequestUriParams   {
            /// <summary>
            /// Gets or Sets CustomerId
            /// </summary>
            [DataMember(Name="customer-id", EmitDefaultValue = false)]
            public string CustomerId { get; set; }
        }
}
