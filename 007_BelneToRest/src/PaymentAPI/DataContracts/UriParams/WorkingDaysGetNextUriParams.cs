/*
 * Holds the parameters of a next-working-day query: a date, a Next flag and a service name. Date
 * is a string, so this contract does not parse or check its format.
 */
using System;
using System.Runtime.Serialization;


using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract (Name = "working-days-get-next-uri-params", Namespace = "payment")]
    public class WorkingDaysGetNextUriParams
    {
        [DataMember(Name="date", EmitDefaultValue=false)]    public string Date { get; set; }
        /// <summary>
        /// Next is a bool with EmitDefaultValue=true, so false is always written; when the key is
        /// absent on input, Next stays false.
        /// </summary>
        [DataMember(Name="next", EmitDefaultValue=true)]    public bool Next { get; set; }
        [DataMember(Name="service", EmitDefaultValue=false)]    public string Service { get; set; }
    }
}
