namespace BelneTo.Rest.PaymentAPI.DataContracts.Models.Ems
{
    using System;

    /// <summary>
    /// Holds the personal and contact data of the payer: email, account number, name parts, phone,
    /// birth date, country code, and separate shipping and billing addresses. No member sets
    /// EmitDefaultValue, so unset strings and addresses are written as null.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="payer-info", Namespace="payment")]
    public class PayerInfo
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name="email")]
        public string Email
        {
            get; set; 
        }
        /// <summary>
        /// A string, so leading zeros and formatting characters are kept as sent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="buyer-account-number")]
        public string BuyerAccountNumber
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="first-name")]
        public string FirstName
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="middle-name")]
        public string MiddleName
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="last-name")]
        public string LastName
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="suffix")]
        public string Suffix
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="phone")]
        public string Phone
        {
            get; set; 
        }
        /// <summary>
        /// Not nullable, so a payer without a known birth date serializes DateTime.MinValue instead
        /// of omitting the value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="birth-date")]
        public DateTime BirthDate
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="country-code")]
        public string CountryCode
        {
            get; set; 
        }
        /// <summary>
        /// ShippingAddress and BillingAddress share the EmsAddress type; nothing here copies one
        /// into the other when only one is given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="shipping-address")]
        public EmsAddress ShippingAddress { get; set; } /* Ref:EmsAddress */
        [System.Runtime.Serialization.DataMemberAttribute(Name="billing-address")]
        public EmsAddress BillingAddress { get; set; } /* Ref:EmsAddress */
    }
}
