using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Saved, unfinished application. Application is a base type, so derived instances such as
    /// DepositOpening only round-trip if the serializer knows them as known types. EditingStep
    /// records where editing stopped.
    /// </summary>
    [DataContract(Name="draft", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class Draft
    {
        /// <summary>
        /// Gets or Sets DraftId
        /// </summary>
        [DataMember(Name="draft-id", EmitDefaultValue=false)]
        public string DraftId { get; set; }
    
        /// <summary>
        /// Gets or Sets Application
        /// </summary>
        [DataMember(Name="application", EmitDefaultValue=false)]
        public Application Application { get; set; }
    
        /// <summary>
        /// Gets or Sets BundledApplications
        /// </summary>
        [DataMember(Name="bundled-applications", EmitDefaultValue=false)]
        public List<Application> BundledApplications { get; set; }
    
        /// <summary>
        /// Gets or Sets EditingStep
        /// </summary>
        [DataMember(Name="editing-step", EmitDefaultValue=false)]
        public string EditingStep { get; set; }
    }
}
