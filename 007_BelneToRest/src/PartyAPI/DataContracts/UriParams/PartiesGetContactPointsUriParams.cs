namespace BelneTo.Rest.PartyAPI.DataContracts.UriParams
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Collects the URI values for listing a party's contact points: the party number and two
    /// optional string lists used as filters.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="parties-get-contact-points-uri-params", Namespace="party")]
    public class PartiesGetContactPointsUriParams
    {
        /// <summary>
        /// The wire name and the property name are both spelled metohod, so any code that reads or
        /// fills this value must use that spelling.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="metohod", EmitDefaultValue=false)]
        public List<string> Metohod
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="usage", EmitDefaultValue=false)]
        public List<string> Usage
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="party-number", EmitDefaultValue=false)]
        public string PartyNumber { get; set; }
    }
}
