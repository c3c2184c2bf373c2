using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// The schedule together with the terms it was built from. NumberOfInstallments is decimal?
    /// rather than int; a count that is not a whole number would pass through unchecked.
    /// </summary>
    [DataContract(Name="installment-plan", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class InstallmentPlan
    {
        /// <summary>
        /// Gets or Sets Terms
        /// </summary>
        [DataMember(Name="terms", EmitDefaultValue=false)]
        public LendingTerms Terms { get; set; }
    
        /// <summary>
        /// Gets or Sets NumberOfInstallments
        /// </summary>
        [DataMember(Name="number-of-installments", EmitDefaultValue=false)]
        public decimal? NumberOfInstallments { get; set; }
    
        /// <summary>
        /// Gets or Sets Installments
        /// </summary>
        [DataMember(Name="installments", EmitDefaultValue=false)]
        public List<InstallmentPlanRow> Installments { get; set; }
    }
}
