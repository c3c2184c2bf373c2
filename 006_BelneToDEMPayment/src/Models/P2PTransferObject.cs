/*
 * Peer-to-peer payment model of kind "p2p-transfer" that adds beneficiary, debtor message,
 * creditor identity and debtor account number to the base payment fields.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Models
{
    public class P2PTransferObject : PaymentTransferObject
    {
        public P2PTransferObject() : base("p2p-transfer")
        {
        }

        protected string beneficiaryId;
        protected string beneficiaryName;
        protected string debtorMessage;

        public string BeneficiaryId
        {
            get { return beneficiaryId; }
            set { SetProperty(ref beneficiaryId, value); }
        }

        public string BeneficiaryName
        {
            get { return beneficiaryName; }
            set { SetProperty(ref beneficiaryName, value); }
        }

        public string DebtorMessage
        {
            get { return debtorMessage; }
            set { SetProperty(ref debtorMessage, value); }
        }

        /// <summary>
        /// These three are auto-properties, so unlike the fields above they are not stored through
        /// SetProperty, and they start null.
        /// </summary>
        public string CreditorIdentityKind { get; set; }

        public string CreditorIdentifier { get; set; }

        public string DebtorAccountNumber { get; set; }
    }
}
