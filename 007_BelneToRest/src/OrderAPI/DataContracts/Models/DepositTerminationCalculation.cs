/*
 * Result of a deposit termination calculation, holding one DepositTerminationCalculationItem per
 * calculated entry; the list is omitted only when null, so an empty list is still written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "deposit-termination-calculation", Namespace = "order")]
    public class DepositTerminationCalculation
    {
        [DataMember(Name = "calculation-items", EmitDefaultValue = false)]
        public List<DepositTerminationCalculationItem> CalculationItems { get; set; }
    }
}
