/*
 * Builds the detail rows for balance transfers. It adds an amount row and a payment-details row on
 * top of the shared rows from the base class, and reads both from the transfer's instruction when
 * that instruction is a balance transfer.
 */
using Xamarin.Forms;

using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Components.Converters;


namespace BelneTo.DEM.Payment.Usecases.Transfers
{
    public class BalanceTransferDisplaySettings:TransferDisplaySettings, ITransferDisplaySettings, IApplicationService
    {
        public BalanceTransferDisplaySettings():this("balance-transfer")
        {

        }

        public BalanceTransferDisplaySettings(string name) : base(name)
        {
          // If Instruction is not a BalanceTransfer, the ?. chain yields null and the row shows
          // the unknown-value placeholder instead.
          detailsDisplaySettings.AddOrUpdate(
           new DisplayParametar<Transfer>
           {
               PropertyName = "Amount",
               DisplayPattern = "Amount",
               ConvertTo = x => (x.Instruction as Rest.PaymentAPI.DataContracts.Models.BalanceTransfer)?.InstructedAmount.FormatAmount() ?? Global.GetUnknowValue()
           });

           detailsDisplaySettings.AddOrUpdate(
           new DisplayParametar<Transfer>
           {
               PropertyName = "Details",
               ConvertTo = x => (x.Instruction as Rest.PaymentAPI.DataContracts.Models.BalanceTransfer)?.PaymentDetails ?? Global.GetUnknowValue()
           });
        }
    }
}
