/*
 * Declares reads of configuration items: a single item picked by URI parameters, or a list with
 * paging and sorting. Each read is offered as a blocking method and a task-returning method. The
 * context parameter is named currentInvocationContext, and no include or trim field selection is
 * accepted.
 */
namespace BelneTo.Rest.DialogAPI.Interface
{
    using BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration;
    using BelneTo.Rest.DialogAPI.DataContracts.UriParams.Configuration;
    using BelneTo.Rest.Common.Context;
    using BelneTo.Rest.Common.DataContracts;
    using System.Threading.Tasks;
    
    public interface IConfigurationManager
    {
        ConfigurationItem ConfigurationGet(ClientOperationContext currentInvocationContext, ConfigurationItemGetUriParams configurationItemGetUriParams);
        Task<ConfigurationItem> ConfigurationGetAsync(ClientOperationContext currentInvocationContext, ConfigurationItemGetUriParams configurationItemGetUriParams);
        /// <summary>
        /// Paging and sorting are passed as separate arguments alongside the list URI parameters,
        /// and the result is a ConfigurationItemList wrapper.
        /// </summary>
        ConfigurationItemList ConfigurationGetList(ClientOperationContext currentInvocationContext, ConfigurationItemGetListUriParams configurationItemGetListUriParams, Paging paging, Sorting sorting);
        Task<ConfigurationItemList> ConfigurationGetListAsync(ClientOperationContext currentInvocationContext, ConfigurationItemGetListUriParams configurationItemGetListUriParams, Paging paging, Sorting sorting);
    }
}
