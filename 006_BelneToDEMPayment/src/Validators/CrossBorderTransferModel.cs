/*
 * Settable properties only, with no logic. Because the validator finds them by property name,
 * renaming one detaches its rule. Account is taken from the account data API through the alias,
 * while Currency comes from the payment API.
 */
using System;
using Account = BelneTo.Rest.AccountDataAPI.DataContracts.Models.Account;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Validators
{
    /// <summary>
    /// The fields of a cross-border transfer that CrossBorderTransferBasicValidate checks by name.
    /// </summary>
    public class CrossBorderTransferModel
    {
        public string DebtorName { get; set; }

        public string CreditorName { get; set; }

        public Account CreditorAccount { get; set; }

        public string CreditorReferenceModel { get; set; }

        public string PaymentDescription { get; set; }

        public Currency InstructedAmount { get; set; }

        public DateTime ValueDate { get; set; }
    }
}
