/*
 * Exposes device brand, model, id and OS version, both as a string and as a Version, and registers
 * a context with a push handle.
 */
using System;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public interface IDeviceData : IApplicationService
    {
        string GetBrand();
        string GetModel();
        string GetNickname();
        string GetPlatform();
        string GetId();
        string GetOsVersionNumber();
        Version GetOsVersion();

        Task<bool> RegisterOrUpdateAsync<T>(T context, string pushHandle, string tokenSn = null);
    }
}
