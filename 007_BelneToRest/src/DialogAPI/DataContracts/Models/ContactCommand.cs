using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    /// <summary>
    /// Creates or replaces a contact.
    /// </summary>
    [Serializable]
    [DataContract(Name = "contact-command", Namespace = "dialog")]
    public class ContactCommand
    {
    }
}
