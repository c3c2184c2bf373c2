/*
 * Identifies the person for a blacklist check by identification number, names, city and country;
 * its members match AMLCheckUriParams one for one.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.FraudAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "black-list-check-uri-params", Namespace = "fraud")]
    public class BlackListCheckUriParams
    {
        /// <summary>
        /// Every member is a string with EmitDefaultValue false, so unset fields are dropped from
        /// the serialized params.
        /// </summary>
        [DataMember(Name = "identification-number", EmitDefaultValue = false)]
        public string IdentificationNumber { get; set; }

        [DataMember(Name = "first-name", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "last-name", EmitDefaultValue = false)]
        public string LastName { get; set; }

        [DataMember(Name = "city", EmitDefaultValue = false)]
        public string City { get; set; }

        [DataMember(Name = "country", EmitDefaultValue = false)]
        public string Country { get; set; }
    }
}
