/*
 * Builds the detail rows for top-up transfers. After the base class's shared rows it adds an
 * amount row, read through a BalanceTransfer cast, and a phone number row.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Usecases.Transfers
{
    public class TopUpTransferDisplaySettings : TransferDisplaySettings, ITransferDisplaySettings, IApplicationService
    {
        public TopUpTransferDisplaySettings()
        : this("topup-transfer")
        {
        }

        public TopUpTransferDisplaySettings(string name) : base(name)
        {
            detailsDisplaySettings.AddOrUpdate(
                new DisplayParametar<Transfer>
                {
                    PropertyName = "Amount",
                    DisplayPattern = "Amount",
                    ConvertTo = x=>(x.Instruction as Rest.PaymentAPI.DataContracts.Models.BalanceTransfer)?.InstructedAmount.FormatAmount() ?? Global.GetUnknowValue()
                });
            // Joins operator code and MSISDN with no separator. If the instruction is not a
            // TopUpTransfer, both parts interpolate as empty, so the row shows an empty string
            // rather than the unknown-value placeholder.
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transfer>
            {
                PropertyName = "Phone number",
                ConvertTo = x => $"{(x.Instruction as TopUpTransfer)?.OperatorCode}{(x.Instruction as TopUpTransfer)?.Msisdn}"
            });
        }
    }
}
