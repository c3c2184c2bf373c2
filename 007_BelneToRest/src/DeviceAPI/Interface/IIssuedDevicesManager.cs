/*
 * Declares reads and one change for issued devices. Each operation comes as a pair, a
 * task-returning method and a blocking method with the same parameters, so the caller chooses by
 * context. Reads take include and trim field selections, and the list read also takes sorting. The
 * nickname change returns a CommandResult rather than the updated device.
 */
namespace BelneTo.Rest.DeviceAPI.Interface
{
    using DataContracts.Models;
    using DataContracts.UriParams;
    using BelneTo.Rest.Common.Context;
    using BelneTo.Rest.Common.DataContracts;
    using System.Threading.Tasks;

    public interface IIssuedDevicesManager
    {
        Task<IssuedDeviceList> GetListAsync(ClientOperationContext operationContext,
            IssuedDevicesGetListUriParams issuedDevicesGetListUriParams, Sorting sorting,
            IncludeFields include, ExcludeFields trim);

        IssuedDeviceList GetList(ClientOperationContext operationContext,
            IssuedDevicesGetListUriParams issuedDevicesGetListUriParams, Sorting sorting, IncludeFields include,
            ExcludeFields trim);

        Task<IssuedDevice> GetAsync(ClientOperationContext operationContext,
            IssuedDevicesGetUriParams issuedDevicesGetUriParams, IncludeFields include, ExcludeFields trim);

        IssuedDevice Get(ClientOperationContext operationContext, IssuedDevicesGetUriParams issuedDevicesGetUriParams,
            IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// URI parameters pick the device and the command carries the nickname, passed as two
        /// separate arguments.
        /// </summary>
        Task<CommandResult> SetNicknameAsync(ClientOperationContext operationContext,
            IssuedDevicesSetNicknameUriParams issuedDevicesSetNicknameUriParams,
            SetDeviceNicknameCommand issuedDevicesSetNickname);

        CommandResult SetNickname(ClientOperationContext operationContext,
            IssuedDevicesSetNicknameUriParams issuedDevicesSetNicknameUriParams,
            SetDeviceNicknameCommand issuedDevicesSetNickname);
    }
}
