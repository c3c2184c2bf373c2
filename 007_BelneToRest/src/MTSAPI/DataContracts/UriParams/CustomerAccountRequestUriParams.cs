/*
 * Carries the account number as the URI parameter for a customer account request.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MtsAPI.DataContracts.UriParams
{
        /// <summary>
        /// A null AccountNumber is omitted when serialized, and no format is checked here.
        /// </summary>
        [Serializable]
        [DataContract(Name = "customer-account-request-uri-params", Namespace = "mts")]
        public class CustomerAccountRequestUriParams   {
            /// <summary>
            /// Gets or Sets AccountNumber
            /// </summary>
            [DataMember(Name="account-number", EmitDefaultValue = false)]
            public string AccountNumber { get; set; }
        }
}
