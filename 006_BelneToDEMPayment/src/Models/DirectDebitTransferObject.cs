/*
 * Observable model tying a bill-presentment Subscription and Bill to a kind string and a total
 * amount due, each stored through SetProperty. It derives straight from ObservableObject rather
 * than PaymentTransferObject, so it gets no constructor defaults.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Models
{
    public class DirectDebitTransferObject : ObservableObject
    {
        protected Subscription subscription;
        protected Bill bill;
        protected string kind;
        protected ACurrency totalAmountDue;

        /// <summary>
        /// Kind is publicly settable here, unlike PaymentTransferObject.Kind.
        /// </summary>
        public string Kind
        {
            get { return kind; }
            set { SetProperty(ref kind, value); }
        }

        public Subscription Subscription
        {
            get { return subscription; }
            set { SetProperty(ref subscription, value); }
        }

        public Bill Bill
        {
            get { return bill; }
            set { SetProperty(ref bill, value); }
        }

        public ACurrency TotalAmountDue
        {
            get { return totalAmountDue; }
            set { SetProperty(ref totalAmountDue, value); }
        }
    }
}
