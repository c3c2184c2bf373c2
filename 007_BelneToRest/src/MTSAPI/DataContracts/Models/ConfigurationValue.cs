/*
 * Wraps a single string value as a data contract for a configuration value response.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MtsAPI.DataContracts.Models
{
        /// <summary>
        /// XmlRoot sets the root namespace used by XmlSerializer, while DataContract sets the one
        /// used by DataContractSerializer, so the two serializers can write different namespaces.
        /// </summary>
        [DataContract(Name = "configuration-value", Namespace = "m-t-s")]
        [XmlRoot(Namespace = "http://vendor.example/location")]
        public class ConfigurationValue   {
            /// <summary>
            /// Gets or Sets Value
            /// </summary>
            [DataMember(Name="value", EmitDefaultValue = false)]
            public string Value { get; set; }
        }
}
