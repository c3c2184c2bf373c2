/*
 * Carries one culture's set of classification values as a data contract named
 * classification-codes, with ClassificationValue supplying each entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Classifications
{
    [Serializable]
    [DataContract(Name = "classification-codes", Namespace = "dialog")]
    public class ClassificationCodes
    {
        [DataMember(Name = "culture-name")]
        public string CultureName { get; set; }

        /// <summary>
        /// This list has no initializer, so it is null until it is set or filled by
        /// deserialization.
        /// </summary>
        [DataMember(Name = "values")]
        public List<ClassificationValue> Values { get; set; }
    }
}
