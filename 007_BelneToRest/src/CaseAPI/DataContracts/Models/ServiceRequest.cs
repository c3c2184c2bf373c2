/*
 * A case of the service-request kind; it adds nothing to CaseModel's members.
 */
using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "service-request", Namespace = "case")]
    public class ServiceRequest : CaseModel
    {
    }
}
