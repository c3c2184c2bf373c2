/*
 * Pairs a runtime Type with its name; only the name is serialized to JSON.
 */
using System;
using Newtonsoft.Json;

namespace BelneTo.DEM.Core
{
    public interface ITypeInfo
    {
        [JsonIgnore]
        Type Type { get; set; }

        string TypeName { get; set; }
    }
}
