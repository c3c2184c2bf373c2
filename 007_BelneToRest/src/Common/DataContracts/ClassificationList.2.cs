using System.Collections.Generic;

namespace BelneTo.Rest.Common.DataContracts
{
    /// <summary>
    /// List of Classification objects
    /// </summary>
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

        /// <summary>
        /// Gets or sets the list of Classification objects.
        /// </summary>
        public List<Classification> Classificatons { get; set; }
    }
}
