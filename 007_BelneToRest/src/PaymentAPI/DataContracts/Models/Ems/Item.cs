namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;

    /// <summary>
    /// Describes one line item of a transaction: name, description, quantity, unit price, tax, SKU
    /// and currency.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="item", Namespace="payment")]
    public class Item
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="name")]
        public string Name
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="description")]
        public string Description
        {
            get; set; 
        }
        /// <summary>
        /// A value type written even when 0; a quantity that was never set therefore reads as 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="quantity")]
        public int Quantity
        {
            get; set; 
        }
        /// <summary>
        /// Price and Tax are separate decimals; nothing here computes a line total from Price, Tax
        /// and Quantity.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="price")]
        public decimal Price { get; set; } /* Decimal */
        [System.Runtime.Serialization.DataMemberAttribute(Name="tax")]
        public decimal Tax { get; set; } /* Decimal */
        [System.Runtime.Serialization.DataMemberAttribute(Name="sku")]
        public string Sku
        {
            get; set; 
        }
        /// <summary>
        /// Set per item and independent of Amount.Currency; nothing here checks that the two match.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="currency")]
        public string Currency
        {
            get; set; 
        }
    }
}
