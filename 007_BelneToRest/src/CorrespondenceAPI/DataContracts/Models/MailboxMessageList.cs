/*
 * A page of MailboxMessage items. It derives from PagedList and adds only the items list, which is
 * omitted when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BelneTo.Rest.Common.DataContracts;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using BelneTo.Rest.Common.Attributes;

namespace BelneTo.Rest.CorrespondenceAPI.DataContracts.Models
{
    /// <summary>
    /// DataContractSerializer writes members inherited from the base class first, ahead of items.
    /// </summary>
    [DataContract(Name = "mailbox-message-list", Namespace = "correspondence")]
    [Serializable]
    public class MailboxMessageList : PagedList
    {

        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<MailboxMessage> Items { get; set; }
    }
}
