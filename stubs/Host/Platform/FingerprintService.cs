// Stands in for the iOS/Android platform head, which can't run here: the phone's fingerprint reader, which this machine does not have.
using System.Threading.Tasks;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Host.Platform
{
    public class FingerprintService : IFingerprintService
    {
        public Task<FingerprintSupport> CheckFingerprintSupportAsync() => Task.FromResult(FingerprintSupport.NoDeviceHardware);

        public Task<FingerprintPermissionResult> RequestPermissionAsync() => Task.FromResult(FingerprintPermissionResult.Denied);

        public Task<bool> AuthorizeFingerprintAsync() => Task.FromResult(false);
    }
}
