/*
 * Declares reads of configuration settings: a list, or one setting picked by URI parameters. Each
 * read is offered as a task-returning method and a blocking method with the same parameters, and
 * both reads take include and trim field selections.
 */
namespace BelneTo.Rest.DialogAPI.Interface
{
    using DataContracts.Models.Configuration;
    using DataContracts.UriParams;
    using BelneTo.Rest.Common.Context;
    using BelneTo.Rest.Common.DataContracts;

    using System.Threading.Tasks;

    public interface IConfigurationSettingsOperationsManager
    {
        /// <summary>
        /// The list comes back as one ConfigurationSettings object rather than a List, and it is
        /// the only read here that takes paging and sorting.
        /// </summary>
        Task<ConfigurationSettings> GetListAsync(ClientOperationContext operationContext,
            ConfigurationSettingsGetListUriParams configurationSettingsGetListUriParams, Paging paging, Sorting sorting,
            IncludeFields include, ExcludeFields trim);

        ConfigurationSettings GetList(ClientOperationContext operationContext,
            ConfigurationSettingsGetListUriParams configurationSettingsGetListUriParams, Paging paging, Sorting sorting,
            IncludeFields include, ExcludeFields trim);

        Task<ConfigurationSetting> GetAsync(ClientOperationContext operationContext,
            ConfigurationSettingsGetUriParams configurationSettingsGetUriParams, IncludeFields include,
            ExcludeFields trim);

        ConfigurationSetting Get(ClientOperationContext operationContext,
            ConfigurationSettingsGetUriParams configurationSettingsGetUriParams, IncludeFields include,
            ExcludeFields trim);
    }
}
