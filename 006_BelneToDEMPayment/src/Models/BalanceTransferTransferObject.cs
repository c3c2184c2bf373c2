/*
 * Payment model with the fixed kind "balance-transfer"; the constructor creates an empty Media
 * object, so Media is non-null until a caller replaces it.
 */
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Models
{
    public class BalanceTransferTransferObject : PaymentTransferObject
    {
        protected Media media;

        public BalanceTransferTransferObject() : base("balance-transfer")
        {
            Media = new Media();
        }

        public Media Media
        {
            get { return media; }
            set { SetProperty(ref media, value); }
        }
    }
}
