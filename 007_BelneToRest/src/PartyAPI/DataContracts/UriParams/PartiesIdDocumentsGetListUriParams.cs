namespace BelneTo.Rest.PartyAPI.DataContracts.UriParams
{
    using System;

    /// <summary>
    /// Carries the party number from the request URI for listing that party's identification
    /// documents; it is omitted when null.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="parties-id-documents-get-list-uri-params", Namespace="party")]
    public class PartiesIdDocumentsGetListUriParams
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="party-number", EmitDefaultValue=false)]
        public string PartyNumber { get; set; }
    }
}
