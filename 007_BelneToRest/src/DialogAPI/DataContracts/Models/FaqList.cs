/*
 * Holds a page of Faq records; the paging members come from the PagedList base, and this class
 * adds only the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "faq-list", Namespace = "dialog")]
    public class FaqList : PagedList
    {
        /// <summary>
        /// Left out of the output when null.
        /// </summary>
        [DataMember(Name = "faq-list", EmitDefaultValue = false)]
        public List<Faq> FaqListProperty { get; set; }
    }
}
