/*
 * Extends the account arrangement with an optional SavingsPlan member, which is left out of the
 * serialized form when null.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "demand-deposit", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class DemandDeposit : AccountArrangement
    {
        [DataMember(Name = "savings-plan", EmitDefaultValue = false)]
        public SavingsPlan SavingsPlan { get; set; }
    }
}
