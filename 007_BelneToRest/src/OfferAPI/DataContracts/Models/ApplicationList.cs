using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Converters;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// List of applications.
    /// </summary>
    [DataContract(Name = "application-list", Namespace="offer")]
    [XmlRoot(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class ApplicationList : BelneTo.Rest.Common.DataContracts.PagedList 
    {
        /// <summary>
        /// List of offers and approvals.
        /// </summary>
        [DataMember(Name="applications", EmitDefaultValue=false)]
        public List<Application> Applications { get; set; }
    }
}
