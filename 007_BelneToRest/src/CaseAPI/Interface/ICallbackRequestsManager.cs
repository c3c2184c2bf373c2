/*
 * Declares registration of a callback request in Task and blocking forms, with the same shape as
 * appointment request registration: the client operation context, one command body and a
 * CommandResult back.
 */
using System.Threading.Tasks;
using Common = BelneTo.Rest.Common;
using caseModel = BelneTo.Rest.CaseAPI.DataContracts.Models;

namespace BelneTo.Rest.CaseAPI.Interface
{
    public interface ICallbackRequestsManager
    {
        /// <summary>
        /// Register below is the blocking form with the same RegisterCallbackRequestCommand
        /// argument; no read or cancel member is declared.
        /// </summary>
        Task<Common.DataContracts.CommandResult> RegisterAsync(Common.Context.ClientOperationContext operationContext, 
                                                                    caseModel.RegisterCallbackRequestCommand callbackRequestsRegister);

        Common.DataContracts.CommandResult Register(Common.Context.ClientOperationContext operationContext, 
                                                        caseModel.RegisterCallbackRequestCommand callbackRequestsRegister);
    }
}
