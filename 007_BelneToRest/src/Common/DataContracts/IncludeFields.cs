/*
 * Filter naming fields to include, serialized as an include list under include-fields-filter with
 * an empty namespace.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    [DataContract(Name = "include-fields-filter", Namespace = "")]
    public class IncludeFields
    {
        [DataMember(Name = "include")]
        public List<string> Include { get; set; }
    }
}
