/*
 * Holds the list of Offer items returned as the mts offers payload.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.MTSAPI.DataContracts.Models;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MtsAPI.DataContracts.Models
{
        /// <summary>
        /// Offer comes from the BelneTo.Rest.MTSAPI namespace imported above, whose casing differs
        /// from this one. A null Items list is omitted.
        /// </summary>
        [Serializable]
        [DataContract(Name = "offers", Namespace = "mts")]
        [XmlRoot(Namespace = "http://vendor.example/mts")]
        public class Offers   {
            /// <summary>
            /// Gets or Sets Items
            /// </summary>
            [DataMember(Name="items", EmitDefaultValue = false)]
            public List<Offer> Items { get; set; }
        }
}
