namespace BelneTo.Rest.PartyAPI.DataContracts.UriParams
{
    using System;

    /// <summary>
    /// Carries the party number taken from the request URI for the contact-preference modify
    /// operation; it is omitted when null.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="parties-contact-preference-modify-uri-params", Namespace="party")]
    public class PartiesContactPreferenceModifyUriParams
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="party-number", EmitDefaultValue=false)]
        public string PartyNumber { get; set; }
    }
}
