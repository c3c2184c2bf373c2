namespace BelneTo.Rest.PartyAPI.DataContracts.UriParams
{
    using System;

    /// <summary>
    /// Carries two URI values, the party number and an Id, for the modify-contact-point operation.
    /// Each is omitted when null.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="parties-modify-contact-point-uri-params", Namespace="party")]
    public class PartiesModifyContactPointUriParams
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="party-number", EmitDefaultValue=false)]
        public string PartyNumber { get; set; }
        /// <summary>
        /// A string, the same type as ContactPoint.Id.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
    }
}
