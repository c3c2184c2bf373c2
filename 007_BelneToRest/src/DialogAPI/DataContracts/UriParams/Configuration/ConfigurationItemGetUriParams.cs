/*
 * A data contract in the dialog namespace that carries one string, Name, serialized under the
 * member name "name".
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams.Configuration
{
    [DataContract(Name = "configuration-item-get-uri-params", Namespace = "dialog")]
    public class ConfigurationItemGetUriParams
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }
    }
}
