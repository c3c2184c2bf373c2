namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;

    /// <summary>
    /// Breakdown of a payment total; every member is a non-nullable decimal, so an unset component
    /// serializes as 0.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="details", Namespace="payment")]
    public class Details
    {
        /// <summary>
        /// Subtotal amount of the order
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="subtotal")]
        public decimal Subtotal
        {
            get; set; 
        }
        /// <summary>
        /// Tax on the subtotal
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="tax")]
        public decimal Tax
        {
            get; set; 
        }
        /// <summary>
        /// Shipping cost
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="shipping")]
        public decimal Shipping
        {
            get; set; 
        }
        /// <summary>
        /// Amount for handling this order
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="handling-fee")]
        public decimal HandlingFee
        {
            get; set; 
        }
        /// <summary>
        /// Insurance amount for items being shipped
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="insurance")]
        public decimal Insurance
        {
            get; set; 
        }
        /// <summary>
        /// Amount being discounted off the shipping charges
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="shipping-discount")]
        public decimal ShippingDiscount
        {
            get; set; 
        }
    }
}
