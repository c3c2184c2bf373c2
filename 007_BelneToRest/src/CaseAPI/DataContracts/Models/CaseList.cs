/*
 * Paged list of cases. Paging members come from the common PagedList base, and Items holds
 * CaseModel entries whose concrete kinds are marked by the Discriminator-tagged Kind.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "case-list", Namespace = "case")]
    public class CaseList
                                    : BelneTo.Rest.Common.DataContracts.PagedList
    {        
        /// <summary>
        /// Gets or sets the items
        /// </summary>
        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<CaseModel> Items { get; set; }
    }
}
