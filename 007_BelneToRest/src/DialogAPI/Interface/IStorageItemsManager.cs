using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.DialogAPI.Interface
{
    /// <summary>
    /// Logic for Storage Items end-point
    /// </summary>
    public interface IStorageItemsManager
    {
        /// <summary>
        /// Gets Storage Items collection
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="storageItemsGetListUriParams">List of Storage Items URI parameters</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns Storage Items collection</returns>
        Task<StorageValues> GetListAsync(ClientOperationContext operationContext,
                                            StorageItemsGetListUriParams storageItemsGetListUriParams,
                                            Paging paging,
                                            Sorting sorting,
                                            IncludeFields include,
                                            ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of GetList method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="storageItemsGetListUriParams">List of Storage Items URI parameters</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns Storage Items collection</returns>
        StorageValues GetList(ClientOperationContext operationContext,
                                StorageItemsGetListUriParams storageItemsGetListUriParams,
                                Paging paging,
                                Sorting sorting,
                                IncludeFields include,
                                ExcludeFields trim);

        /// <summary>
        /// Store custom data item in a specified uri path
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="storageItemsCreate">Storage Items Create item</param>
        /// <returns>Returns CommandResult</returns>
        Task<CommandResult> CreateAsync(ClientOperationContext operationContext,
                                        SetStorageItemCommand storageItemsCreate);

        /// <summary>
        /// Synchronous implementation of Create method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="storageItemsCreate">Storage Items Create item</param>
        /// <returns>Returns CommandResult</returns>
        CommandResult Create(ClientOperationContext operationContext,
                            SetStorageItemCommand storageItemsCreate);

        /// <summary>
        /// Removes Custom Storage Item
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="storageItemsDeleteUriParams">Storage Items Delete URI parameters</param>
        /// <returns>Returns CommandResult</returns>
        Task<CommandResult> DeleteAsync(ClientOperationContext operationContext,
                                        StorageItemsDeleteUriParams storageItemsDeleteUriParams);

        /// <summary>
        /// Synchronous implementation of Delete method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="storageItemsDeleteUriParams">Storage Items Delete URI parameters</param>
        /// <returns>Returns CommandResult</returns>
        CommandResult Delete(ClientOperationContext operationContext,
                            StorageItemsDeleteUriParams storageItemsDeleteUriParams);

        /// <summary>
        /// Retrieve custom data item from a specified uri path
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="storageItemsGetUriParams">Storage Items Get URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns custom data item from a specified uri path</returns>
        Task<StorageItem> GetAsync(ClientOperationContext operationContext,
                                    StorageItemsGetUriParams storageItemsGetUriParams,
                                    IncludeFields include,
                                    ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of Get method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="storageItemsGetUriParams">Storage Items Get URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns custom data item from a specified uri path</returns>
        StorageItem Get(ClientOperationContext operationContext,
                        StorageItemsGetUriParams storageItemsGetUriParams,
                        IncludeFields include,
                        ExcludeFields trim);

        /// <summary>
        /// Update custom data item from a specified uri path
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="storageItemsUpdateUriParams">Storage Items Update URI parameters</param>
        /// <param name="storageItemsUpdate">Storage Items Update item</param>
        /// <returns>Returns CommandResult</returns>
        Task<CommandResult> UpdateAsync(ClientOperationContext operationContext,
                                        StorageItemsUpdateUriParams storageItemsUpdateUriParams,
                                        SetStorageItemCommand storageItemsUpdate);

        /// <summary>
        /// Synchronous implementation of Update method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="storageItemsUpdateUriParams">Storage Items Update URI parameters</param>
        /// <param name="storageItemsUpdate">Storage Items Update item</param>
        /// <returns>Returns CommandResult</returns>
        CommandResult Update(ClientOperationContext operationContext,
                                StorageItemsUpdateUriParams storageItemsUpdateUriParams,
                                SetStorageItemCommand storageItemsUpdate);
    }
}
