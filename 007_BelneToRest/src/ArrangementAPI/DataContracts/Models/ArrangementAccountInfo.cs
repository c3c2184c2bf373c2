/*
 * Links an arrangement to one account by its number and the role kind that account has, as an
 * element of the base arrangement's Accounts list. Both values are omitted when null.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "arrangement-account-info", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class ArrangementAccountInfo
    {
        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        [DataMember(Name = "role-kind", EmitDefaultValue = false)]
        public string RoleKind { get; set; }
    }
}
