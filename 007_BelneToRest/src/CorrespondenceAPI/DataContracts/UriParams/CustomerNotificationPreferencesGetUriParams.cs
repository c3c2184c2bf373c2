/*
 * Holds one customer id for fetching notification preferences. This type carries only the
 * data-contract attribute, not [Serializable].
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.DataContracts;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.UriParams
{
    [DataContract(Name = "customer-notification-preferences-get-uri-params", Namespace = "correspondence")]
    public class CustomerNotificationPreferencesGetUriParams 
    {

        /// <summary>
        /// The id is not marked Required, so a null id passes DataAnnotations validation and is
        /// omitted on output.
        /// </summary>
        [DataMember(Name = "customer-id", EmitDefaultValue = false)]
        public string CustomerId { get; set; }
    }
}
