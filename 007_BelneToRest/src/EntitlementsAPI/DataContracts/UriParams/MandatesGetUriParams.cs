using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// UriParams - Mandates get
    /// </summary>
    [Serializable]
    [DataContract(Name = "mandates-get-uri-params", Namespace = "entitlements")]
    public class MandatesGetUriParams
    {
        /// <summary>
        /// Mandate number.
        /// </summary>
        [DataMember(Name = "mandate-number", EmitDefaultValue = false)]
        public string MandateNumber { get; set; }
    }
}
