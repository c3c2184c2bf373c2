/*
 * Identifies the person for an AML check by identification number, names, city and country; each
 * member is a string that is omitted when null.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.FraudAPI.DataContracts.UriParams
{
    /// <summary>
    /// The data contract name a-m-l-check-uri-params differs from black-list-check-uri-params,
    /// though both carry the same five members.
    /// </summary>
    [Serializable]
    [DataContract(Name = "a-m-l-check-uri-params", Namespace = "fraud")]
    public class AMLCheckUriParams
    {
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
