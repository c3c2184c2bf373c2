/*
 * One page of incoming cross-border transfers, with paging members from PagedList and the entries
 * in Items.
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
    /// incoming-cross-border-transfer-list
    /// </summary>
    [Serialization.DataContract(Name="incoming-cross-border-transfer-list", Namespace="payment")]
    [Xml.XmlRoot(Namespace="http://vendor.example/payment")]
    [System.Serializable]
    public partial class IncomingCrossBorderTransferList : BelneTo.Rest.Common.DataContracts.PagedList
    {
        /// <summary>
        /// The order and size of the entries are set by whatever fills the list. A null list is
        /// omitted from the output, while an empty list is still written.
        /// </summary>
        [Serialization::DataMember(Name="items", EmitDefaultValue=false)]
        public Collections.List<IncomingCrossBorderTransfer> Items { get; set; }

    }

}

#pragma warning restore 1591
