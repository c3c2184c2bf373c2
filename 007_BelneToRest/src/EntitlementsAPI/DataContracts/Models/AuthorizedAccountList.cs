using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.Models
{
    /// <summary>
    /// Authorized account list
    /// </summary>
    [DataContract(Name = "authorized-account-list", Namespace = "entitlements")]
    [XmlRoot(Namespace = "http://bankapi.example/entitlements")]
    [Serializable]
    public class AuthorizedAccountList
    {
        /// <summary>
        /// Account list
        /// </summary>
        [DataMember(Name = "accounts", EmitDefaultValue = false)]
        public List<string> Accounts { get; set; }
    }
}
