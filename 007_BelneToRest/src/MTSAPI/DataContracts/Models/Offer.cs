using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.MtsAPI.DataContracts.Models;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MTSAPI.DataContracts.Models
{
        /// <summary>
        /// Marketing offer. Its data contract namespace is "m-t-s", unlike the "mts" namespace used
        /// by Offers, which wraps it. Keep both namespaces as they are, since peers bind to them.
        /// IsActive false is emitted and only null is left out. ProductList uses the Product type
        /// from the MtsAPI namespace imported above.
        /// </summary>
        [Serializable]
        [DataContract(Name = "offer", Namespace = "m-t-s")]
        public class Offer   {
            /// <summary>
            /// Gets or Sets ExpirationDate
            /// </summary>
            [DataMember(Name="expiration-date", EmitDefaultValue = false)]
            public DateTime? ExpirationDate { get; set; }
            /// <summary>
            /// Gets or Sets Url
            /// </summary>
            [DataMember(Name="url", EmitDefaultValue = false)]
            public string Url { get; set; }
            /// <summary>
            /// Gets or Sets Description
            /// </summary>
            [DataMember(Name="description", EmitDefaultValue = false)]
            public string Description { get; set; }
            /// <summary>
            /// Gets or Sets Message
            /// </summary>
            [DataMember(Name="message", EmitDefaultValue = false)]
            public string Message { get; set; }
            /// <summary>
            /// Gets or Sets IsActive
            /// </summary>
            [DataMember(Name="is-active", EmitDefaultValue = false)]
            public bool? IsActive { get; set; }

            /// <summary>
            /// Gets or Sets ProductList
            /// </summary>
            [DataMember(Name="product-list", EmitDefaultValue = false)]
            public List<Product> ProductList { get; set; }
            /// <summary>
            /// Gets or Sets TisId
            /// </summary>
            [DataMember(Name="tis-id", EmitDefaultValue = false)]
            public string TisId { get; set; }
        }
}
