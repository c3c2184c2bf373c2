namespace BelneTo.Rest.PartyAPI.DataContracts.UriParams
{
    using System;
    using System.Collections.Generic;
    using BelneTo.Rest.Common.Attributes;

    /// <summary>
    /// Collects the optional values for listing parties. These are a kind, a set of statuses, an
    /// identification number with its kind, a name, and three contact values: phone, email and
    /// Facebook account. Every member is omitted when null, so only the values a caller actually
    /// set are serialized.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name="parties-get-list-uri-params", Namespace="party")]
    public class PartiesGetListUriParams
    {
        /// <summary>
        /// Carries the Discriminator attribute, like the Kind members of the party models.
        /// </summary>
        [Discriminator]
        [System.Runtime.Serialization.DataMemberAttribute(Name="kind", EmitDefaultValue=false)]
        public string Kind
        {
            get; set; 
        }
        /// <summary>
        /// The only list here, so several statuses can be passed at once. A null list is omitted,
        /// but an empty one is still written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="statuses", EmitDefaultValue=false)]
        public List<string> Statuses
        {
            get; set; 
        }
        /// <summary>
        /// IdNumber and IdKind are separate strings; nothing here requires one to be set when the
        /// other is.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="id-number", EmitDefaultValue=false)]
        public string IdNumber
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="id-kind", EmitDefaultValue=false)]
        public string IdKind
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="name", EmitDefaultValue=false)]
        public string Name
        {
            get; set; 
        }
        /// <summary>
        /// A plain string, unrelated to the TelecommunicationNumber type listed on Address.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="telecommunication-number", EmitDefaultValue=false)]
        public string TelecommunicationNumber
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="email", EmitDefaultValue=false)]
        public string Email
        {
            get; set; 
        }
        [System.Runtime.Serialization.DataMemberAttribute(Name="facebook-account", EmitDefaultValue=false)]
        public string FacebookAccount
        {
            get; set; 
        }
    }
}
