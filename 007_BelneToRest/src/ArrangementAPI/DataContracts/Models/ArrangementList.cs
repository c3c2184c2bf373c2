/*
 * Wraps a page of arrangements for list results by adding an Items collection to the common
 * PagedList contract. The items are typed as the base Arrangement.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "arrangement-list", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class ArrangementList : BelneTo.Rest.Common.DataContracts.PagedList
    {
        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<Arrangement> Items { get; set; }
    }
}
