/*
 * Describes one contract entry in a Contracts list by its number and account type, both plain
 * strings.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MtsAPI.DataContracts.Models
{
        /// <summary>
        /// Both members are strings with EmitDefaultValue false, so an entry with neither set
        /// serializes as an empty element rather than failing.
        /// </summary>
        [Serializable]
        [DataContract(Name = "contracts_itemsItem", Namespace = "mts")]
        [XmlRoot(Namespace = "http://vendor.example/mts")]
        public class ContractsItemsItem   {
            /// <summary>
            /// Gets or Sets ContractNumber
            /// </summary>
            [DataMember(Name="contract-number", EmitDefaultValue = false)]
            public string ContractNumber { get; set; }
            /// <summary>
            /// Gets or Sets AccountType
            /// </summary>
            [DataMember(Name="account-type", EmitDefaultValue = false)]
            public string AccountType { get; set; }
        }
}
