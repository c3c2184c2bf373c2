/*
 * Blacklist check result holding all matches as a list. A null list is omitted from output, while
 * an empty list is still written.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelneTo.Rest.FraudAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "blacklist-status", Namespace = "fraud")]
    public class BlacklistStatus
    {
        [DataMember(Name = "matches", EmitDefaultValue = false)]
        public List<BlacklistMatch> Matches { get; set; }
    }
}
