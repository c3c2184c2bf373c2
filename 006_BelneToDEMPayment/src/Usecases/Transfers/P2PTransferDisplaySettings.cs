/*
 * Builds the detail rows for person-to-person transfers. After the base class's shared rows it
 * adds amount, creditor name and creditor identifier, each read from the transfer's instruction
 * through a type cast.
 */
using Xamarin.Forms;

using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;

using BelneTo.DEM.Components.Converters;

namespace BelneTo.DEM.Payment.Usecases.Transfers
{
    public class P2PTransferDisplaySettings : TransferDisplaySettings, ITransferDisplaySettings, IApplicationService
    {
        public P2PTransferDisplaySettings()
            : this("p2p-transfer")
        {
        }

        public P2PTransferDisplaySettings(string name) : base(name)
        {
            // The amount is read through a BalanceTransfer cast, so it appears only when the
            // instruction is one; otherwise the unknown-value placeholder shows.
            detailsDisplaySettings.AddOrUpdate(
           new DisplayParametar<Transfer>
           {
               PropertyName = "Amount",
               DisplayPattern = "Amount",
               ConvertTo = x => (x.Instruction as Rest.PaymentAPI.DataContracts.Models.BalanceTransfer)?.InstructedAmount.FormatAmount() ?? Global.GetUnknowValue()
           });


            // Name and identifier fall back to the unknown-value placeholder when the instruction
            // is not a P2pTransfer.
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transfer>
            {
                PropertyName = "Name",
                ConvertTo = x => (x.Instruction as P2pTransfer)?.CreditorName ?? Global.GetUnknowValue()
            });
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transfer>
            {
                PropertyName = "Identifier",
                ConvertTo = x => (x.Instruction as P2pTransfer)?.CreditorIdentifier ?? Global.GetUnknowValue()
            });
        }
    }
}
