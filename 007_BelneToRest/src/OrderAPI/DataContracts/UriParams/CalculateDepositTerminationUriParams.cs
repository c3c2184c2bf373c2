using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.OrderAPI.DataContracts.Models;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.UriParams
{
    [DataContract(Name = "calculate-deposit-termination-uri-params", Namespace = "order")]
    [Serializable]
    public partial class CalculateDepositTerminationUriParams 
    {
  
    }
}
