/*
 * Observable form model for registering a bill subscription: issuer, debtor, account, payment
 * kind, alert switches, maximum amount and mandate type. Every property stores through SetProperty
 * from ObservableObject. With no constructor, each field keeps its default until a caller sets it.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.Payment.Models
{
    public class RegisterSubscription : ObservableObject
    {
        protected string friendlyName;
        protected string issuerId;
        protected string debtorName;
        protected string debtorAddress;
        protected string debtorCity;
        protected string issuerReference;
        protected string debtorAccount;
        protected string billPaymentKind;
        /// <summary>
        /// The three alert flags are nullable, so each can be null as well as true or false, and
        /// nothing here gives them a value.
        /// </summary>
        protected bool? billReceivedAlert;
        protected bool? billDueAlert;
        protected bool? billAlmostDueAlert;
        protected ACurrency maximalAmount;
        protected string mandateType;

        public string FriendlyName
        {
            get => friendlyName;
            set => SetProperty(ref friendlyName, value);
        }

        public string IssuerId
        {
            get => issuerId;
            set => SetProperty(ref issuerId, value);
        }

        public string DebtorName
        {
            get => debtorName;
            set => SetProperty(ref debtorName, value);
        }

        /// <summary>
        /// Address and city are plain strings here, not the Address object of
        /// PaymentTransferObject, and they get no "." placeholder.
        /// </summary>
        public string DebtorAddress
        {
            get => debtorAddress;
            set => SetProperty(ref debtorAddress, value);
        }

        public string DebtorCity
        {
            get => debtorCity;
            set => SetProperty(ref debtorCity, value);
        }

        public string IssuerReference
        {
            get => issuerReference;
            set => SetProperty(ref issuerReference, value);
        }

        /// <summary>
        /// The debtor account is a string here rather than an Account object.
        /// </summary>
        public string DebtorAccount
        {
            get => debtorAccount;
            set => SetProperty(ref debtorAccount, value);
        }

        public string BillPaymentKind
        {
            get => billPaymentKind;
            set => SetProperty(ref billPaymentKind, value);
        }

        public bool? BillReceivedAlert
        {
            get => billReceivedAlert;
            set => SetProperty(ref billReceivedAlert, value);
        }

        public bool? BillDueAlert
        {
            get => billDueAlert;
            set => SetProperty(ref billDueAlert, value);
        }

        public bool? BillAlmostDueAlert
        {
            get => billAlmostDueAlert;
            set => SetProperty(ref billAlmostDueAlert, value);
        }

        /// <summary>
        /// MaximalAmount is an ACurrency, the same type as
        /// DirectDebitTransferObject.TotalAmountDue, and it starts unset.
        /// </summary>
        public ACurrency MaximalAmount
        {
            get { return maximalAmount; }
            set { SetProperty(ref maximalAmount, value); }
        }

        public string MandateType
        {
            get => mandateType;
            set => SetProperty(ref mandateType, value);
        }
    }
}
