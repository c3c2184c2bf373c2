/*
 * Request parameters for fetching classifications, holding one schema identifier that serializes
 * as schema-id in the account-data namespace and is null when unset.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    [DataContract(Name = "classifications-get-uri-params", Namespace = "account-data")]
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:File may only contain a single class", Justification = "OK")]
    public class ClassificationsGetUriParams
    {
        [DataMember(Name = "schema-id")]
        public string SchemaId { get; set; }
    }
}
