/*
 * Expresses a time span as a count and a unit name, and is used as a product's term.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MtsAPI.DataContracts.Models
{
        /// <summary>
        /// Period is int?, so a missing count is omitted rather than written as 0. UnitOfTime is
        /// free text, and no set of allowed units is enforced here.
        /// </summary>
        [Serializable]
        [DataContract(Name = "simple-time-period", Namespace = "mts")]
        [XmlRoot(Namespace = "http://vendor.example/mts")]
        public class SimpleTimePeriod   {
            /// <summary>
            /// Gets or Sets Period
            /// </summary>
            [DataMember(Name="period", EmitDefaultValue = false)]
            public int? Period { get; set; }
            /// <summary>
            /// Gets or Sets UnitOfTime
            /// </summary>
            [DataMember(Name="unit-of-time", EmitDefaultValue = false)]
            public string UnitOfTime { get; set; }
        }
}
