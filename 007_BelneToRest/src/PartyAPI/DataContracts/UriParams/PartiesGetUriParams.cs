namespace BelneTo.Rest.PartyAPI.DataContracts.UriParams
{
    using System;

    /// <summary>
    /// Carries the party number from the request URI for reading a single party; it is omitted when
    /// null.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="parties-get-uri-params", Namespace="party")]
    public class PartiesGetUriParams
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="party-number", EmitDefaultValue=false)]
        public string PartyNumber { get; set; }
    }
}
