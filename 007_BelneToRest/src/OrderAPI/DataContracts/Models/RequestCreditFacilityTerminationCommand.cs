/*
 * Command to terminate a credit facility: the account number, the redemption reason and the
 * customer's extra notes, each omitted when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "request-credit-facility-termination-command", Namespace = "order")]
    public class RequestCreditFacilityTerminationCommand
    {
        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// The redemption reason is free text; no allowed values are checked here.
        /// </summary>
        [DataMember(Name = "redemption-reason", EmitDefaultValue = false)]
        public string RedemptionReason { get; set; }

        /// <summary>Additional information provided by customer at termination of Credit Facility.</summary>
        [DataMember(Name = "additional-info", EmitDefaultValue = false)]
        public string AdditionalInfo { get; set; }
    }
}
