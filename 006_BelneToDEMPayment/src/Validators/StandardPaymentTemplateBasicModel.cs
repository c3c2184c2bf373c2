using System;
using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Validators
{
    /// <summary>
    /// The fields of a payment template that StandardPaymentTemplateBasicValidate checks or shows
    /// its messages under, by name: the instruction of the template and the template's own labels.
    /// </summary>
    public class StandardPaymentTemplateBasicModel
    {
        public StandardPaymentTransferObject Instruction { get; set; }

        public string NewTemplateName { get; set; }

        public Currency InstructedAmount { get; set; }

        public DateTime ValueDate { get; set; }
    }
}
