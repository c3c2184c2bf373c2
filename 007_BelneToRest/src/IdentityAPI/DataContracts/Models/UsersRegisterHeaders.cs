/*
 * Carries a single Location string under the identity namespace. The member keeps its capitalized
 * name Location and is omitted when null.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace BelneTo.Rest.IdentityAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "Users-Register-Headers", Namespace = "identity")]
    public class UsersRegisterHeaders
    {
        [DataMember(Name = "Location", EmitDefaultValue = false)]
        public string Location { get; set; }
    }
}
