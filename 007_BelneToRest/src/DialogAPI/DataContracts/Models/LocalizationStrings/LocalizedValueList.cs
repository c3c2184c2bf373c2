/*
 * Wraps LocalizedValue records as the items member of a localized-value-list contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.LocalizationStrings
{
    [DataContract(Name="localized-value-list", Namespace = "dialog")]
    public class LocalizedValueList
    {
        [DataMember(Name = "items")]
        public List<LocalizedValue> Items { get; set; }
    }
}
