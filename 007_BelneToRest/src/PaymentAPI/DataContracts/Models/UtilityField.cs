/*
 * A name and value pair used to pass issuer-specific fields on a utility payment.
 */
#pragma warning disable CS1591

namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    using System = global::System;
    using Linq = global::System.Linq;
    using Collections = global::System.Collections.Generic;
    using Serialization = global::System.Runtime.Serialization;
    using Text = global::System.Text;
    using IO = global::System.IO;
    using Net = global::System.Net;
    using Http = global::System.Net.Http;
    using Xml = global::System.Xml.Serialization;



    /// <summary>
    /// utility-field
    /// </summary>
    [Serialization.DataContract(Name="utility-field", Namespace="payment")]
    [System.Serializable]
    public partial class UtilityField 
    {
        /// <summary>
        /// Both are strings omitted when null, so a field may serialize without its value. The
        /// class has no XmlRoot, so XmlSerializer uses its default root name and namespace for it.
        /// </summary>
        [Serialization::DataMember(Name="field-name", EmitDefaultValue=false)]
        public string FieldName { get; set; }
        
        [Serialization::DataMember(Name="field-value", EmitDefaultValue=false)]
        public string FieldValue { get; set; }

    }

}

#pragma warning restore 1591
