using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    /// <summary>
    /// Handles payment API transfer requests.
    /// </summary>
    public interface ITransfersManager
    {
        /// <summary>
        /// Gets a list of all transfers using the specified parameters
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="transfersGetListUriParams">Parameters used to filter  the transfers list</param>
        /// <param name="paging">Collection paging parameters</param>
        /// <param name="sorting">Collection sorting parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>List of Transfers objects</returns>
        Task<TransferList> GetListAsync(ClientOperationContext operationContext, TransfersGetListUriParams transfersGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Gets a list of all transfers using the specified parameters
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="transfersGetListUriParams">Parameters used to filter  the transfers list</param>
        /// <param name="paging">Collection paging parameters</param>
        /// <param name="sorting">Collection sorting parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>List of Transfers objects</returns>
        TransferList GetList(ClientOperationContext operationContext, TransfersGetListUriParams transfersGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Gets a transfer using the specified parameters
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="transfersGetUriParams">Parameters used to get the transfer</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>Transfers object</returns>
        Task<Transfer> GetAsync(ClientOperationContext operationContext, TransfersGetUriParams transfersGetUriParams, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Gets a transfer using the specified parameters
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="transfersGetUriParams">Parameters used to get the transfer</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>Transfers object</returns>
        Transfer Get(ClientOperationContext operationContext, TransfersGetUriParams transfersGetUriParams, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Cancel the transfer corresponding to the specified parameters
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="transfersCancelUriParams">Parameters used to cancel the transfer</param>
        /// <returns>Command result</returns>
        Task<CommandResult> CancelAsync(ClientOperationContext operationContext, TransfersCancelUriParams transfersCancelUriParams);
        /// <summary>
        /// Cancel the transfer corresponding to the specified parameters
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="transfersCancelUriParams">Parameters used to cancel the transfer</param>
        /// <returns>Command result</returns>
        CommandResult Cancel(ClientOperationContext operationContext, TransfersCancelUriParams transfersCancelUriParams);
        /// <summary>
        /// Sets the signature url of the transfer
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="transfersSetImageUrlUriParams">Url parameters used to set the signature url</param>
        /// <param name="transfersSetImageUrl">SetTransferImageUrlCommand object</param>
        /// <returns>Command Result</returns>
        Task<CommandResult> SetImageUrlAsync(ClientOperationContext operationContext, TransfersSetImageUrlUriParams transfersSetImageUrlUriParams, SetTransferImageUrlCommand transfersSetImageUrl);
        /// <summary>
        /// Sets the signature url of the transfer
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="transfersSetImageUrlUriParams">Url parameters used to set the signature url</param>
        /// <param name="transfersSetImageUrl">SetTransferImageUrlCommand object</param>
        /// <returns>Command Result</returns>
        CommandResult SetImageUrl(ClientOperationContext operationContext, TransfersSetImageUrlUriParams transfersSetImageUrlUriParams, SetTransferImageUrlCommand transfersSetImageUrl);
        /// <summary>
        /// Sets the geolocation of the transfer
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="transfersSetGeolocationUriParams">Url parameters used to set the geolocation</param>
        /// <param name="transfersSetGeolocation">SetTransferGeolocationCommand object</param>
        /// <returns>Command Result</returns>
        Task<CommandResult> SetGeolocationAsync(ClientOperationContext operationContext, TransfersSetGeolocationUriParams transfersSetGeolocationUriParams, SetTransferGeolocationCommand transfersSetGeolocation);
        /// <summary>
        /// Sets the geolocation of the transfer
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="transfersSetGeolocationUriParams">Url parameters used to set the geolocation</param>
        /// <param name="transfersSetGeolocation">SetTransferGeolocationCommand object</param>
        /// <returns>Command Result</returns>
        CommandResult SetGeolocation(ClientOperationContext operationContext, TransfersSetGeolocationUriParams transfersSetGeolocationUriParams, SetTransferGeolocationCommand transfersSetGeolocation);
        /// <summary>
        /// Deletes a authorizationPendingTransfers
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="transfersSetImageUrl">Url parameters to be used to delete authorizationPendingTransfers</param>
        /// <returns>Command Result</returns>
        CommandResult DeleteAuthorizationPending(ClientOperationContext operationContext, AuthorizationPendingTransfersUriParams transfersSetImageUrl);
        /// <summary>
        /// Deletes a authorizationPendingTransfers
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="deleteUrlParams">Url parameters to be used to delete authorizationPendingTransfers</param>
        /// <returns>Command Result</returns>
        Task<CommandResult> DeleteAuthorizationPendingAsync(ClientOperationContext operationContext, AuthorizationPendingTransfersUriParams deleteUrlParams);
        /// <summary>
        /// Updates value date on authorizationPendingTransfers
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="updateUrlParams">Url parameters to be used to update value date on authorizationPendingTransfers</param>
        /// <returns>Command Result</returns>
        CommandResult SetValuteDateOnAuthorizationPending(ClientOperationContext operationContext, AuthorizationPendingTransfersUpdateUriParams updateUrlParams);
        /// <summary>
        /// Updates value date on authorizationPendingTransfers
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="updateUrlParams">Url parameters to be used to update value date on authorizationPendingTransfers</param>
        /// <returns>Command Result</returns>
        Task<CommandResult> SetValuteDateOnAuthorizationPendingAsync(ClientOperationContext operationContext, AuthorizationPendingTransfersUpdateUriParams updateUrlParams);
        /// <summary>
        /// Upload transfer packages.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="transfersUpload">TransfersUpload object containing url parameters and collection of TransferUpload</param>
        /// <returns>Command Result</returns>
        CommandResult TransfersUpload(ClientOperationContext operationContext, UploadTransfersCommand transfersUpload);
        /// <summary>
        /// Upload transfer packages.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="transfersUpload">TransfersUpload object containing url parameters and collection of TransferUpload</param>
        /// <returns>Command Result</returns>
        Task<CommandResult> TransfersUploadAsync(ClientOperationContext operationContext, UploadTransfersCommand transfersUpload);
        /// <summary>
        /// Gets transfer packages list using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="getListUriParams">URI parameters</param>
        /// <param name="paging">Parameters that controls pagination</param>
        /// <param name="sorting">Parameters that orders results</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>TransferPackagesList object</returns>
        TransferPackagesList TransferPackagesGetList(ClientOperationContext operationContext, TransferPackagesGetListUriParams getListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Gets transfer packages list using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="getListUriParams">URI parameters</param>
        /// <param name="paging">Parameters that controls pagination</param>
        /// <param name="sorting">Parameters that orders results</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>TransferPackagesList object</returns>
        Task<TransferPackagesList> TransferPackagesGetListAsync(ClientOperationContext operationContext, TransferPackagesGetListUriParams getListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Deletes a transfer (when still in progress)
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="deleteUriParams">Url parameters to be used to delete transfer</param>
        /// <returns>Command Result</returns>
        CommandResult TransferPackagesDelete(ClientOperationContext operationContext, TransferPackagesUriParams deleteUriParams);
        /// <summary>
        /// Deletes a transfer (when still in progress)
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="deleteUriParams">Url parameters to be used to delete transfer</param>
        /// <returns>Command Result</returns>
        Task<CommandResult> TransferPackagesDeleteAsync(ClientOperationContext operationContext, TransferPackagesUriParams deleteUriParams);
        /// <summary>
        /// Updates value date of a transfer that is pending signing
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="updateUriParams">Url parameters</param>
        /// <returns>Command Result</returns>
        CommandResult TransferPackagesValueDateUpdate(ClientOperationContext operationContext, TransferPackagesUpdateUriParams updateUriParams);
        /// <summary>
        /// Updates value date of a transfer that is pending signing
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="updateUriParams">Url parameters</param>
        /// <returns>Command Result</returns>
        Task<CommandResult> TransferPackagesValueDateUpdateAsync(ClientOperationContext operationContext, TransferPackagesUpdateUriParams updateUriParams);
    }
}
