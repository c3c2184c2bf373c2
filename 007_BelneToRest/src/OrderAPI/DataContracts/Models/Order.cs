/*
 * Common shape of an order: its kind, number, status, customer, a set of optional timestamps,
 * comments, account arrangement, product code and description. CardIssuance derives from it and
 * adds card members, and OrderList holds items of this type.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "order", Namespace = "order")]
    public class Order
    {
        /// <summary>
        /// Kind carries the Discriminator attribute and, having no EmitDefaultValue setting, is
        /// written on every serialization, null included.
        /// </summary>
        [Discriminator]
        [DataMember(Name = "kind")]
        public string Kind { get; set; }

        [DataMember(Name = "order-number", EmitDefaultValue = false)]
        public string OrderNumber { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        [DataMember(Name = "customer-name", EmitDefaultValue = false)]
        public string CustomerName { get; set; }

        /// <summary>
        /// The four timestamps are nullable, so each one the source lacks is omitted from the
        /// payload.
        /// </summary>
        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }

        [DataMember(Name = "expiration-date", EmitDefaultValue = false)]
        public DateTime? ExpirationDate { get; set; }

        [DataMember(Name = "status-changed", EmitDefaultValue = false)]
        public DateTime? StatusChanged { get; set; }

        [DataMember(Name = "last-modified", EmitDefaultValue = false)]
        public DateTime? LastModified { get; set; }

        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }

        [DataMember(Name = "account-arrangement-number", EmitDefaultValue = false)]
        public string AccountArrangementNumber { get; set; }

        [DataMember(Name = "product-code", EmitDefaultValue = false)]
        public string ProductCode { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }
    }
}
