/*
 * Base for the exchange models: the constructor derives the kind from the direction through
 * ConvertDirectionToKind and keeps the direction, while Rate and LocalAmount are plain
 * auto-properties outside SetProperty.
 */
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Models
{
    public abstract class CurrencyExchangeTransferObject : PaymentTransferObject
    {
        public CurrencyExchangeTransferObject(Directions direction) : base(Extension.ConvertDirectionToKind(direction))
        {
            Direction = direction;
        }

        public Directions Direction { get; protected set; }

        public CurrencyRate Rate { get; set; }

        public Currency LocalAmount { get; set; }
    }
}
