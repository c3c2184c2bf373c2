/*
 * Carries the name of the configuration value to fetch as a URI parameter.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MtsAPI.DataContracts.UriParams
{
        /// <summary>
        /// Unlike most contracts here, it has no Serializable attribute. ValueName is omitted when
        /// null.
        /// </summary>
        [DataContract(Name = " get-configuration-value", Namespace = "m-t-s")]
        public class GetConfigurationValueUriParams   {
            /// <summary>
            /// Gets or Sets ValueName
            /// </summary>
            [DataMember(Name="value-name", EmitDefaultValue = false)]
            public string ValueName { get; set; }
        }
}
