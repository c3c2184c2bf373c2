/*
 * Command to change an arrangement's product: the arrangement number, the new product code and an
 * optional campaign code, each dropped from the payload when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "request-arrangement-amendment-command", Namespace = "order")]
    public class RequestArrangementAmendmentCommand
    {
        [DataMember(Name = "new-product-code", EmitDefaultValue = false)]
        public string NewProductCode { get; set; }

        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }

        [DataMember(Name = "campaign-code", EmitDefaultValue = false)]
        public string CampaignCode { get; set; }
    }
}
