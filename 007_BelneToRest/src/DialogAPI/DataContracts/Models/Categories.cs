using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    /// <summary>
    /// Categories
    /// </summary>
    [Serializable]
    [DataContract(Name = "categories", Namespace = "dialog")]
    public class Categories : PagedList
    {
        /// <summary>
        /// The categories
        /// </summary>
        [DataMember(Name = "categories", EmitDefaultValue = false)]
        public List<Category> CategoriesProperty { get; set; }
    }
}
