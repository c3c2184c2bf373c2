/*
 * Payment model whose kind string comes from the caller instead of being fixed; its Dispose,
 * Equals, GetHashCode and ToString overrides only forward to the base class, so they behave
 * exactly as the base does.
 */
namespace BelneTo.DEM.Payment.Models
{
    public class BalanceTransferBetweenOwnAccountsTransferObject : PaymentTransferObject
    {
        public BalanceTransferBetweenOwnAccountsTransferObject(string kind) : base(kind)
        {
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return base.ToString();
        }
    }
}
