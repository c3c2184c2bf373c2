/*
 * Amount paired with its currency code.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "currency", Namespace = "order")]
    public class Currency
    {
        /// <summary>
        /// EmitDefaultValue is true here, so an amount of 0 is written explicitly instead of
        /// vanishing from the payload.
        /// </summary>
        [DataMember(Name = "amount", EmitDefaultValue = true)]
        public decimal Amount { get; set; }

        [DataMember(Name = "code", EmitDefaultValue = false)]
        public string Code { get; set; }
    }
}
