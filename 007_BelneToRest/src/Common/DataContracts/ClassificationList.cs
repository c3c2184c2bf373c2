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
        /// <summary>
        /// Initializes a new instance of the ClassificationList class.
        /// </summary>
        public ClassificationList()
        {
            // Starts with an empty list so a fresh instance never exposes a null collection;
            // deserialization may still overwrite it with null.
            this.Classificatons = new List<Classification>();
        }

        [DataMember(Name = "items")]
        public List<Classification> Items { get; set; }

        /// <summary>
        /// Gets or sets the list of Classification objects.
        /// </summary>
        public List<Classification> Classificatons { get; set; }
    }
}
