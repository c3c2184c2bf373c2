/*
 * Declares the operations on devices owned by the caller: listing, registering, reading one,
 * setting a nickname or push handle, blocking, unblocking and unregistering. Every operation is
 * offered twice, as a task-returning method and as a blocking method with identical parameters.
 * Reads take include and trim field selections, and the list read also takes sorting. Every change
 * returns a CommandResult rather than the device, so a caller that needs the new state must call
 * Get or GetList afterwards.
 */
namespace BelneTo.Rest.DeviceAPI.Interface
{
    using DataContracts.Models;
    using DataContracts.UriParams;
    using BelneTo.Rest.Common.Context;
    using BelneTo.Rest.Common.DataContracts;
    using System.Threading.Tasks;

    public interface IOwnedDevicesManager
    {
        /// <summary>
        /// The list read returns an OwnedDeviceList wrapper, with filtering taken from the URI
        /// parameters and ordering taken from sorting.
        /// </summary>
        Task<OwnedDeviceList> GetListAsync(ClientOperationContext operationContext,
            OwnedDevicesGetListUriParams ownedDevicesGetListUriParams, Sorting sorting,
            IncludeFields include, ExcludeFields trim);

        OwnedDeviceList GetList(ClientOperationContext operationContext,
            OwnedDevicesGetListUriParams ownedDevicesGetListUriParams, Sorting sorting, IncludeFields include,
            ExcludeFields trim);

        /// <summary>
        /// Registration takes only a command and no URI parameters, so the device is identified by
        /// the command and the context, not by the address.
        /// </summary>
        Task<CommandResult> RegisterAsync(ClientOperationContext operationContext,
            RegisterDeviceCommand ownedDevicesRegister);

        CommandResult Register(ClientOperationContext operationContext, RegisterDeviceCommand ownedDevicesRegister);

        Task<OwnedDevice> GetAsync(ClientOperationContext operationContext,
            OwnedDevicesGetUriParams ownedDevicesGetUriParams, IncludeFields include, ExcludeFields trim);

        OwnedDevice Get(ClientOperationContext operationContext, OwnedDevicesGetUriParams ownedDevicesGetUriParams,
            IncludeFields include, ExcludeFields trim);

        Task<CommandResult> SetNicknameAsync(ClientOperationContext operationContext,
            OwnedDevicesSetNicknameUriParams ownedDevicesSetNicknameUriParams,
            SetDeviceNicknameCommand ownedDevicesSetNickname);

        CommandResult SetNickname(ClientOperationContext operationContext,
            OwnedDevicesSetNicknameUriParams ownedDevicesSetNicknameUriParams,
            SetDeviceNicknameCommand ownedDevicesSetNickname);

        /// <summary>
        /// The push handle is sent in a RegisterPushNotificationsCommand body, and the URI
        /// parameters pick the device it applies to.
        /// </summary>
        Task<CommandResult> SetPushHandleAsync(ClientOperationContext operationContext,
            OwnedDevicesSetPushHandleUriParams ownedDevicesSetPushHandleUriParams,
            RegisterPushNotificationsCommand ownedDevicesSetPushHandle);

        CommandResult SetPushHandle(ClientOperationContext operationContext,
            OwnedDevicesSetPushHandleUriParams ownedDevicesSetPushHandleUriParams,
            RegisterPushNotificationsCommand ownedDevicesSetPushHandle);

        /// <summary>
        /// Block, Unblock and Unregister take no command body; the URI parameters alone identify
        /// the device.
        /// </summary>
        Task<CommandResult> BlockAsync(ClientOperationContext operationContext,
            OwnedDevicesBlockUriParams ownedDevicesBlockUriParams);

        CommandResult Block(ClientOperationContext operationContext,
            OwnedDevicesBlockUriParams ownedDevicesBlockUriParams);

        Task<CommandResult> UnblockAsync(ClientOperationContext operationContext,
            OwnedDevicesUnblockUriParams ownedDevicesUnblockUriParams);

        CommandResult Unblock(ClientOperationContext operationContext,
            OwnedDevicesUnblockUriParams ownedDevicesUnblockUriParams);

        Task<CommandResult> UnregisterAsync(ClientOperationContext operationContext,
            OwnedDevicesUnregisterUriParams ownedDevicesUnregisterUriParams);

        CommandResult Unregister(ClientOperationContext operationContext,
            OwnedDevicesUnregisterUriParams ownedDevicesUnregisterUriParams);
    }
}
