using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    /// <summary>
    /// Represents a DialogAPI SystemMessages Dto that can be serialized.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "dialog", Name = "system-messages")]
    public class SystemMessages
    {
        #region Public Properties

        /// <summary>
        /// A null list is omitted from the output rather than sent as an empty array.
        /// </summary>
        [DataMember(Name= "items", EmitDefaultValue = false)]
        public List<SystemMessage> Items { get; set; }

        #endregion
    }
}
