/*
 * Declares service request registration as an asynchronous and a blocking method. Both take the
 * operation context and a RegisterServiceRequestCommand body and return a CommandResult.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CaseAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.Rest.CaseAPI.Interface
{
    public interface IServiceRequestsManager
    {
        Task<CommandResult> RegisterAsync(ClientOperationContext operationContext, RegisterServiceRequestCommand serviceRequestsRegister);
        CommandResult Register(ClientOperationContext operationContext, RegisterServiceRequestCommand serviceRequestsRegister);
    }
}
