/*
 * Declares template rendering as an asynchronous and a blocking method that take a
 * RenderContentCommand. The result comes back as a CommandResult, not a dedicated content type.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.Rest.CorrespondenceAPI.Interface
{
    public interface ITemplatesManager
    {
        Task<CommandResult> RenderAsync(ClientOperationContext operationContext, RenderContentCommand templatesRender);
        CommandResult Render(ClientOperationContext operationContext, RenderContentCommand templatesRender);
    }
}
