using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    /// <summary>
    /// Request for issuing payout slip based on savings pass-book.
    /// </summary>
    [DataContract(Name = "request-deposit-payout-command", Namespace="order")]
    [Serializable]
    public class RequestDepositPayoutCommand  
    {
        /// <summary>
        /// Account from which payout is made
        ///             
        /// </summary>
        [DataMember(Name="account", EmitDefaultValue=false)]
        public string Account { get; set; }
    
        /// <summary>
        /// Currency of the deposit is possible to withhold with the payment, so this parameter is not necessary if number of certificates is supplied. In case that currency is supplied, numberOfCertificates will be ignored.
        /// </summary>
        [DataMember(Name="currency", EmitDefaultValue=false)]
        public string Currency { get; set; }
    
        /// <summary>
        /// Number of certificates to be paid 
        /// </summary>
        [DataMember(Name="number-of-certificates", EmitDefaultValue=false)]
        public int? NumberOfCertificates { get; set; }
    
    }
}
