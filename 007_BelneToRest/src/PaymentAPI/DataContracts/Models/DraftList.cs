/*
 * One page of drafts, with the paging members inherited from PagedList.
 */
#pragma warning disable CS1591

namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    using System = global::System;
    using Linq = global::System.Linq;
    using Collections = global::System.Collections.Generic;
    using Serialization = global::System.Runtime.Serialization;
    using Text = global::System.Text;
    using IO = global::System.IO;
    using Net = global::System.Net;
    using Http = global::System.Net.Http;
    using Xml = global::System.Xml.Serialization;



    /// <summary>
    /// draft-list
    /// </summary>
    [Serialization.DataContract(Name="draft-list", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class DraftList : BelneTo.Rest.Common.DataContracts.PagedList
    {
        /// <summary>
        /// The wire name is drafts rather than the items name that the other list types here use,
        /// so a client must read a different key for this list; a null list is omitted.
        /// </summary>
        [Serialization::DataMember(Name="drafts", EmitDefaultValue=false)]
        public Collections.List<Draft> Drafts { get; set; }

    }

}

#pragma warning restore 1591
