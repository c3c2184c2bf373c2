/*
 * Carries the customer identifier used as the URI parameter for fetching contracts.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MtsAPI.DataContracts.UriParams
{
        /// <summary>
        /// A null CustomerId is omitted from output, and nothing here requires it to be set.
        /// </summary>
        [Serializable]
        [DataContract(Name = "get-contracts-uri-params", Namespace = "mts")]
        public class GetContractsUriParams   {
            /// <summary>
            /// Gets or Sets CustomerId
            /// </summary>
            [DataMember(Name="customer-id", EmitDefaultValue = false)]
            public string CustomerId { get; set; }
        }
}
