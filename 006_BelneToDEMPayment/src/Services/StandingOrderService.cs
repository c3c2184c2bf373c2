/*
 * Standing-order services: the abstract generic service sends InitiateStandingOrderCommand objects
 * to the "v1/payment/standing-orders" resources through PaymentService. It overrides the
 * conversion step so the command's InstructionDetails carries a transfer chosen by the order's
 * ProductCode. The balance and credit services only fix the transfer object type and pass their
 * dependencies through.
 */
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Services
{
    /// <summary>
    /// Abstract service for check and sending standing order payment to API
    /// </summary>
    public abstract class StandingOrderService<TTransferObject> : PaymentService<TTransferObject, InitiateStandingOrderCommand, InitiateStandingOrderCommand>,
        IStandingOrderService<TTransferObject>
        where TTransferObject : StandingOrderTransferObject
    {
        /// <summary>
        /// Balance and credit orders share the same two standing-order resources; subclasses only
        /// fix the transfer object type.
        /// </summary>
        public StandingOrderService(IApiClient apiClient, IConfiguration configuration,
            IConvertTransferObjectToApiClientModelService convertService, IDebugService debug, IDeviceService device)
            : base(apiClient, configuration, convertService, debug, device, "v1/payment/standing-orders/validate", "v1/payment/standing-orders")
        {
        }

        public override async Task<InitiateStandingOrderCommand> ConvertToClientObjectAsync(TTransferObject transferObject)
        {
            // The base conversion builds the command first; the steps below only replace or adjust
            // its InstructionDetails.
            var output = await base.ConvertToClientObjectAsync(transferObject);
            // Given the generic constraint, this test fails only for null; it also gives a
            // variable of the base type for the converter calls.
            if (transferObject is StandingOrderTransferObject tOjbect)
            {
                // ProductCode picks the instruction type: "balance-transfer" converts to
                // BalanceTransfer, "credit-transfer" to CreditTransfer, and any other code keeps
                // what the base conversion set.
                if (tOjbect.ProductCode == "balance-transfer")
                {
                    output.InstructionDetails = (Instruction)await convertService.ConvertObjectToObjectAsync<StandingOrderTransferObject, BalanceTransfer>(tOjbect);
                }
                else if (tOjbect.ProductCode == "credit-transfer")
                {
                    output.InstructionDetails = (Instruction)await convertService.ConvertObjectToObjectAsync<StandingOrderTransferObject, CreditTransfer>(tOjbect);
                }
                // The typed description is the transfer's payment details.
                if (output.InstructionDetails is BalanceTransfer transfer)
                {
                    // Only a BalanceTransfer gets this, including one produced by the base
                    // conversion; a CreditTransfer is left as converted.
                    transfer.PaymentDetails = tOjbect.TransferDescription;
                }
            }
            return output;
        }
    }

    /// <summary>
    /// Service for check and sending standing order balance payment to API
    /// </summary>
    public class StandingOrderBalanceService : StandingOrderService<StandingOrderBalanceTransferObject>, IStandingOrderBalanceService
    {
        /// <summary>
        /// Fixes the transfer object type to StandingOrderBalanceTransferObject; the resource paths
        /// come from StandingOrderService.
        /// </summary>
        public StandingOrderBalanceService(IApiClient apiClient, IConfiguration configuration,
            IConvertTransferObjectToApiClientModelService convertService, IDebugService debug, IDeviceService device)
            : base(apiClient, configuration, convertService, debug, device)
        {
        }
    }

    /// <summary>
    /// Service for check and sending standing order credit payment to API
    /// </summary>
    public class StandingOrderCreditService : StandingOrderService<StandingOrderCreditTransferObject>, IStandingOrderCreditService
    {
        /// <summary>
        /// Fixes the transfer object type to StandingOrderCreditTransferObject; the resource paths
        /// come from StandingOrderService.
        /// </summary>
        public StandingOrderCreditService(IApiClient apiClient, IConfiguration configuration,
            IConvertTransferObjectToApiClientModelService convertService, IDebugService debug, IDeviceService device)
            : base(apiClient, configuration, convertService, debug, device)
        {
        }
    }
}
