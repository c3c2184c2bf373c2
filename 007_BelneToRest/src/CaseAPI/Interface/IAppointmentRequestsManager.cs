/*
 * Declares registration of an appointment request as a Task and blocking pair, each taking the
 * client operation context and a RegisterAppointmentRequestCommand and returning the shared
 * CommandResult.
 */
using System.Threading.Tasks;
using Common = BelneTo.Rest.Common;
using caseModel = BelneTo.Rest.CaseAPI.DataContracts.Models;

namespace BelneTo.Rest.CaseAPI.Interface
{
    public interface IAppointmentRequestsManager
    {
        /// <summary>
        /// Only registration is declared; nothing here reads a registered request back.
        /// </summary>
        Task<Common.DataContracts.CommandResult> RegisterAsync(Common.Context.ClientOperationContext operationContext, caseModel.RegisterAppointmentRequestCommand appointmentRequestsRegister);
        Common.DataContracts.CommandResult Register(Common.Context.ClientOperationContext operationContext, 
                                                    caseModel.RegisterAppointmentRequestCommand appointmentRequestsRegister);
    }
}
