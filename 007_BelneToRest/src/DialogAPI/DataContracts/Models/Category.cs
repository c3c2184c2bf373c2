using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    /// <summary>
    /// Category
    /// </summary>
    [Serializable]
    [DataContract(Name = "category", Namespace = "dialog")]
    public class Category
    {
        /// <summary>
        /// The CategoryId
        /// </summary>
        [DataMember(Name = "category-id", EmitDefaultValue = false)]
        public String CategoryId { get; set; }

        /// <summary>
        /// The Title
        /// </summary>
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public String Title { get; set; }
    }
}
