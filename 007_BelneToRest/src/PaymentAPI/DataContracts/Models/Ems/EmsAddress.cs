/*
 * Holds a postal address for the payment contract. PayerInfo uses it for both its shipping and its
 * billing address, even though the contract name is shipping-address. None of the members sets
 * EmitDefaultValue, so null strings are written out explicitly rather than omitted.
 */
namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;

    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="shipping-address", Namespace="payment")]
    public class EmsAddress
    {
        /// <summary>
        /// RecipientName and Phone sit on the address itself, separate from the Phone held on
        /// PayerInfo.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="recipient-name")]
        public string RecipientName
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="line1")]
        public string Line1
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="line2")]
        public string Line2
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="city")]
        public string City
        {
            get; set; 
        }
        /// <summary>
        /// CountryCode, PostalCode and State are free strings; no format or length is checked here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="country-code")]
        public string CountryCode
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="postal-code")]
        public string PostalCode
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="phone")]
        public string Phone
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="state")]
        public string State
        {
            get; set; 
        }
    }
}
