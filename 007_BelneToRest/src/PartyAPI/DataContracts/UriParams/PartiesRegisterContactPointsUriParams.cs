namespace BelneTo.Rest.PartyAPI.DataContracts.UriParams
{
    using System;

    /// <summary>
    /// Carries the party number from the request URI for registering contact points; it is omitted
    /// when null.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="parties-register-contact-points-uri-params", Namespace="party")]
    public class PartiesRegisterContactPointsUriParams
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="party-number", EmitDefaultValue=false)]
        public string PartyNumber { get; set; }
    }
}
