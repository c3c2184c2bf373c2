/*
 * Declares complaint registration as an asynchronous and a blocking method. Both take the
 * operation context and a RegisterComplaintCommand body and return a CommandResult.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CaseAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.Rest.CaseAPI.Interface
{
    public interface IComplaintsManager
    {
        Task<CommandResult> RegisterAsync(ClientOperationContext operationContext, RegisterComplaintCommand complaintsRegister); 
        CommandResult Register(ClientOperationContext operationContext, RegisterComplaintCommand complaintsRegister); 
    }
}
