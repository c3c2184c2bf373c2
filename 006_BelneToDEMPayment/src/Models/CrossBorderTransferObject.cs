/*
 * Cross-border payment model of kind "cross-border-transfer" that adds purpose, reference,
 * description, creditor bank, residence, attachment, fund-reservation and instrument fields to the
 * base payment data. Its properties all store through SetProperty from ObservableObject. Its
 * constructor runs after the base constructor, so the defaults set here override the base ones.
 */
using System.Collections.Generic;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Models
{
    public class CrossBorderTransferObject : PaymentTransferObject
    {
        protected PaymentCode purposeCode;
        protected string creditorReference;
        protected string paymentDescription;
        protected string creditorBank;
        protected string creditorBankSwiftCode;
        protected BelneTo.Rest.PaymentAPI.DataContracts.Models.Address creditorBankAddress;
        protected string residenceCode;
        protected List<Attachment> attachments;
        protected bool reserveFunds;
        protected string instrumentCode;

        public CrossBorderTransferObject() : base("cross-border-transfer")
        {
            // Written to the field rather than the property, so this empty-string default does not
            // pass through SetProperty.
            instrumentCode = "";
            PurposeCode = new PaymentCode();
            // Replaces the base constructor's CreditorAddress, whose parts were "." placeholders,
            // with an Address that sets none of them.
            CreditorAddress = new BelneTo.Rest.PaymentAPI.DataContracts.Models.Address();
            // Only the bank address's Locality gets the "." placeholder; its other parts stay
            // unset.
            CreditorBankAddress = new BelneTo.Rest.PaymentAPI.DataContracts.Models.Address { Locality = "." };
            // ResidenceCode starts as the string "0", not null.
            ResidenceCode = "0";
        }

        public PaymentCode PurposeCode
        {
            get { return purposeCode; }
            set { SetProperty(ref purposeCode, value); }
        }

        public string CreditorReference
        {
            get { return creditorReference; }
            set { SetProperty(ref creditorReference, value); }
        }

        public string PaymentDescription
        {
            get { return paymentDescription; }
            set { SetProperty(ref paymentDescription, value); }
        }

        public string CreditorBank
        {
            get { return creditorBank; }
            set { SetProperty(ref creditorBank, value); }
        }

        public string CreditorBankSwiftCode
        {
            get { return creditorBankSwiftCode; }
            set { SetProperty(ref creditorBankSwiftCode, value); }
        }

        public BelneTo.Rest.PaymentAPI.DataContracts.Models.Address CreditorBankAddress
        {
            get { return creditorBankAddress; }
            set { SetProperty(ref creditorBankAddress, value); }
        }

        public string ResidenceCode
        {
            get { return residenceCode; }
            set { SetProperty(ref residenceCode, value); }
        }

        /// <summary>
        /// The constructor leaves this list unset, so it is null until a caller assigns one.
        /// </summary>
        public List<Attachment> Attachments
        {
            get { return attachments; }
            set { SetProperty(ref attachments, value); }
        }

        public bool ReserveFunds
        {
            get { return reserveFunds; }
            set { SetProperty(ref reserveFunds, value); }
        }

        public string InstrumentCode
        {
            get { return instrumentCode; }
            set { SetProperty(ref instrumentCode, value); }
        }
        
    }
}
