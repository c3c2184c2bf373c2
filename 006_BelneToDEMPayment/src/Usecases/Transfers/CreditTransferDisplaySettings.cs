/*
 * Reuses the balance-transfer rows unchanged under the name credit-transfer, so credit transfers
 * also show amount and details read from a BalanceTransfer instruction.
 */
using Xamarin.Forms;

using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;

using BelneTo.DEM.Components.Converters;

namespace BelneTo.DEM.Payment.Usecases.Transfers
{
    public class CreditTransferDisplaySettings : BalanceTransferDisplaySettings, ITransferDisplaySettings, IApplicationService
    {
        public CreditTransferDisplaySettings()
            : base("credit-transfer")
        {
        }
    }
}
