/*
 * Filter naming fields to trim, serialized as a trim list under exclude-fields-filter with an
 * empty namespace.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    [DataContract(Name = "exclude-fields-filter", Namespace = "")]
    public class ExcludeFields
    {
        [DataMember(Name = "trim")]
        public List<string> Trim { get; set; }
    }
}
