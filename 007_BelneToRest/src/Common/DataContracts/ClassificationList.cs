using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.DataContracts
{
    /// <summary>
    /// Wraps the items in an object, so the JSON body is {"items": [...]}, not a bare array.
    /// </summary>
    [Serializable]
    [DataContract(Name = "classification-list")]
    public class ClassificationList
    {
        [DataMember(Name = "items")]
        public List<ClassificationInfo> Items { get; set; }
    }
}
