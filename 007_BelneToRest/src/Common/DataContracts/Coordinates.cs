/*
 * Geographic point as a data contract; both coordinates are nullable, so a missing lat or long
 * reads as null rather than 0.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    [DataContract(Name = "coordinates", Namespace = "common")]
    public class Coordinates
    {
        [DataMember(Name = "lat")]
        public double? Latitude { get; set; }

        [DataMember(Name = "long")]
        public double? Longitude { get; set; }
    }
}
