using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Converters;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Cancellation command contains application number and the cancellation reason.
    /// </summary>
    [DataContract(Name = "cancel-application-command", Namespace="offer")]
    [XmlRoot(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class CancelApplicationCommand  
    {
        /// <summary>
        /// Reason for cancelation an Application.
        /// </summary>
        [DataMember(Name="cancelation-reason", EmitDefaultValue=false)]
        public string CancelationReason { get; set; }
    
        /// <summary>
        /// Application Kind
        /// this is a discriminator property that will be mapped to the corresponding type of application description
        /// </summary>
        [DataMember(Name="kind", EmitDefaultValue=false)]
        [BelneTo.Rest.Common.Attributes.Discriminator]
        public string Kind { get; set; }
    }
}
