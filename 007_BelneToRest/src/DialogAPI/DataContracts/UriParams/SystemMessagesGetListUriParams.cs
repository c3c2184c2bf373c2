/*
 * Empty contract with no members; it supplies no parameters for listing system messages.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "system-messages-get-list-uri-params", Namespace = "dialog")]
    public class SystemMessagesGetListUriParams
    {
    }
}
