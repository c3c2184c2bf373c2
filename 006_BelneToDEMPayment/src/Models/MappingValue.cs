/*
 * Holds source and target property names and an object-to-object dictionary that the constructor
 * creates empty, so Mapping starts non-null.
 */
using System.Collections.Generic;

namespace BelneTo.DEM.Payment.Models
{
    public class MappingValue
    {
        public string SourcePropName { get; set; }

        public string TargetPropName { get; set; }

        public Dictionary<object, object> Mapping { get; set; }

        public MappingValue()
        {
            Mapping = new Dictionary<object, object>();
        }
    }
}
