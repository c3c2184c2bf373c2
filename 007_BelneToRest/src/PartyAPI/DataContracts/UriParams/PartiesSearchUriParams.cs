namespace BelneTo.Rest.PartyAPI.DataContracts.UriParams
{
    using System;
    using System.Collections.Generic;
    using BelneTo.Rest.Common.Attributes;

    /// <summary>
    /// Collects the values of a party search: kind, query text, the fields to search, a search
    /// mode, and an optional geographic point with a radius.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="parties-search-uri-params", Namespace="party")]
    public class PartiesSearchUriParams
    {
        /// <summary>
        /// Marked with the Discriminator attribute and omitted when null, like the other Kind
        /// members.
        /// </summary>
        [Discriminator]
        [System.Runtime.Serialization.DataMemberAttribute(Name="kind", EmitDefaultValue=false)]
        public string Kind
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="q", EmitDefaultValue=false)]
        public string Q
        {
            get; set; 
        }
        /// <summary>
        /// A null list is omitted, and an empty list is still written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="search-fields", EmitDefaultValue=false)]
        public List<string> SearchFields
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="search-mode", EmitDefaultValue=false)]
        public string SearchMode
        {
            get; set; 
        }
        /// <summary>
        /// Nullable with EmitDefaultValue=true, so an unset Lat, LongProperty or Radius is written
        /// as null instead of being dropped, unlike the string members above.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="lat", EmitDefaultValue=true)]
        public decimal? Lat
        {
            get; set; 
        }
        /// <summary>
        /// Serialized under the key long, the same as Coordinates.LongProperty.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="long", EmitDefaultValue=true)]
        public decimal? LongProperty
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="radius", EmitDefaultValue=true)]
        public decimal? Radius
        {
            get; set; 
        }
    }
}
