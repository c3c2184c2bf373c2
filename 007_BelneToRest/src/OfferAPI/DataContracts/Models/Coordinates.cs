using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Coordinates of an place, defined by latitude and longitude
    /// </summary>
    [DataContract(Name = "coordinates", Namespace="offer")]
    [XmlRoot(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class Coordinates  
    {
        /// <summary>
        /// Angle defined by 46.97144 ==> 46 degrees, 58 minutes, 17 seconds.
        /// </summary>
        [DataMember(Name="lat", EmitDefaultValue=true)]
        public decimal Lat { get; set; }
    
        /// <summary>
        /// Angle defined by 46.97144 ==> 46 degrees, 58 minutes, 17 seconds.
        /// </summary>
        [DataMember(Name="long", EmitDefaultValue=true)]
        public decimal LongProperty { get; set; }
    }
}
