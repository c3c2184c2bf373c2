/*
 * Holds the fields read from an identity document: type, issuer, number, holder, gender, dates,
 * nationality, two optional fields, a JMBG value, the raw result text and a return code.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "faq", Namespace = "dialog")]
    public class IDCard
    {
        [DataMember(Name = "id-type")]
        public string IdType { get; set; }

        [DataMember(Name = "issued-by")]
        public string IssuedBy { get; set; }

        /// <summary>
        /// The two DateTime members are not nullable, so an unset date serializes as
        /// DateTime.MinValue instead of being left out.
        /// </summary>
        [DataMember(Name = "expiration-date")]
        public DateTime ExpirationDate { get; set; }

        [DataMember(Name = "id-number")]
        public string IdNumber { get; set; }

        [DataMember(Name = "id-holder")]
        public string IdHolder { get; set; }

        [DataMember(Name = "gender")]
        public string Gender { get; set; }

        [DataMember(Name = "birth-date")]
        public DateTime BirthDate { get; set; }

        [DataMember(Name = "nationality")]
        public string Nationality { get; set; }

        /// <summary>
        /// This is a public field, not a property; the DataMember attribute still puts it in the
        /// contract, and it stays null until assigned.
        /// </summary>
        [DataMember(Name = "optional-fields")]
        public OptionalData OptionalFields;

        [DataMember(Name = "jmbg")]
        public string JMBG { get; set; }

        [DataMember(Name = "raw-result")]
        public string RawResult { get; set; }

        [DataMember(Name = "return-code")]
        public int ReturnCode { get; set; }

        /// <summary>
        /// Nested contract for the two optional values, serialized inside optional-fields.
        /// </summary>
        [DataContract(Name = "optional-data", Namespace = "dialog")]
        public class OptionalData
        {
            [DataMember(Name = "opt1")]
            public string Opt1 { get; set; }

            [DataMember(Name = "opt2")]
            public string Opt2 { get; set; }
        }
    }
}
