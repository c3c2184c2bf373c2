using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    /// <summary>
    /// One of the bank's contacts (e-mail, phone, web page...): its type, value and resource key.
    /// </summary>
    [Serializable]
    [DataContract(Name = "contact", Namespace = "dialog")]
    public class Contact
    {
        [DataMember(Name = "contact-type")]
        public string ContactType { get; set; }

        [DataMember(Name = "value")]
        public string Value { get; set; }

        [DataMember(Name = "resource")]
        public string Resource { get; set; }
    }
}
