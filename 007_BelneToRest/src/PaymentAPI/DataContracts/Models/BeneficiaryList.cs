/*
 * Wraps one page of beneficiaries: paging data comes from the PagedList base type, and Items
 * carries the Beneficiary entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

namespace BelneTo.Rest.PaymentAPI.DataContracts.Models
{
    [Serializable]
    [DataContract (Name = "beneficiary-list", Namespace = "payment")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://payments.example/payment")]
    public class BeneficiaryList  : PagedList
    {
        /// <summary>
        /// When Items is null the items key is left out entirely; an empty list keeps the key
        /// present with no entries.
        /// </summary>
        [DataMember(Name="items", EmitDefaultValue=false)]    public List<Beneficiary> Items { get; set; }
    }
}
