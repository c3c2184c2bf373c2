/*
 * Holds a list of contract entries, each a ContractsItemsItem, as the mts contracts payload.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MtsAPI.DataContracts.Models
{
        /// <summary>
        /// A null Items list is left out of the output, but an empty list is still written, because
        /// only null counts as the default.
        /// </summary>
        [Serializable]
        [DataContract(Name = "contracts", Namespace = "mts")]
        [XmlRoot(Namespace = "http://vendor.example/mts")]
        public class Contracts   {
            /// <summary>
            /// Gets or Sets Items
            /// </summary>
            [DataMember(Name="items", EmitDefaultValue = false)]
            public List<ContractsItemsItem> Items { get; set; }
        }
}
