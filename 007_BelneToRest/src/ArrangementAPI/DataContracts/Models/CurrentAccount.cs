/*
 * Extends the account arrangement with an overdraft member. It is held as a string and omitted
 * from the output when null.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "current-account", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class CurrentAccount : AccountArrangement
    {
        [DataMember(Name = "overdraft", EmitDefaultValue = false)]
        public string Overdraft { get; set; }
    }
}
