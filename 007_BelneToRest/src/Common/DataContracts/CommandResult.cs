using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.DataContracts
{
    /// <summary>
    /// The answer to a command: the id of the record it created or changed, and that record's status.
    /// </summary>
    [Serializable]
    [DataContract(Name = "command-result")]
    public class CommandResult
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "created-record-status")]
        public string CreatedRecordStatus { get; set; }
    }
}
