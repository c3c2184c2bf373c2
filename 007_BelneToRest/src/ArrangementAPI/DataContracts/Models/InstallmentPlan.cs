/*
 * Carries an arrangement's installment schedule as a list of rows. It reuses the common PagedList
 * contract in the same way ArrangementList does.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "installment-plan", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class InstallmentPlan : BelneTo.Rest.Common.DataContracts.PagedList
    {
        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<InstallmentPlanRow> Items { get; set; }
    }
}
