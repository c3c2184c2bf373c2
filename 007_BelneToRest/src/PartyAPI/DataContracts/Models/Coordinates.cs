/*
 * Holds a latitude/longitude pair as decimals. Both are always written, so a zero coordinate
 * appears as 0 instead of being dropped, and the longitude goes out under the key long.
 */
namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    using System;

    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="coordinates", Namespace="party")]
    public class Coordinates
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="lat", EmitDefaultValue=true)]
        public decimal Lat
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="long", EmitDefaultValue=true)]
        public decimal LongProperty
        {
            get; set; 
        }
    }
}
