/*
 * Carries a change from an old customer account to a new one, together with a date, as an mts
 * command body.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MtsAPI.DataContracts.Models
{
        /// <summary>
        /// Date is a non-nullable DateTime, so when it is left unset it holds DateTime.MinValue
        /// and, with EmitDefaultValue false, it is dropped from the output rather than written as
        /// that value. Either account string is dropped when null.
        /// </summary>
        [Serializable]
        [DataContract(Name = "customer-account-command", Namespace = "mts")]
        [XmlRoot(Namespace = "http://vendor.example/mts")]
        public class CustomerAccountCommand   {
            /// <summary>
            /// Gets or Sets OldCustomerAccount
            /// </summary>
            [DataMember(Name="old-customer-account", EmitDefaultValue = false)]
            public string OldCustomerAccount { get; set; }
            /// <summary>
            /// Gets or Sets NewCustomerAccount
            /// </summary>
            [DataMember(Name="new-customer-account", EmitDefaultValue = false)]
            public string NewCustomerAccount { get; set; }

            /// <summary>
            /// Gets or Sets Date
            /// </summary>
            [DataMember(Name="date", EmitDefaultValue = false)]
            public DateTime Date { get; set; }
        }
}
