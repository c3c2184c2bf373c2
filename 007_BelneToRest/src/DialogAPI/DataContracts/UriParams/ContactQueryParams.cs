/*
 * A serializable data contract in the dialog namespace with no members, so it carries no values.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "contact-list-query-params", Namespace = "dialog")]
    public class ContactQueryParams
    {
    }
}
