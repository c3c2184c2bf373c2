// Stands in for the iOS/Android platform head, which can't run here: registers the phone-side services that the shared code resolves and that the head provides.
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Host.Platform
{
    public class PlatformInitializer : IPlatformInitializer
    {
        public void RegisterTypes(ITypeCatalog typeCatalog)
        {
            typeCatalog.Add(new AppServiceInfo<MTokenWrapper, IMTokenWrapper>() { IsSingleInstance = true });
            typeCatalog.Add(new AppServiceInfo<InstantPaymentWrapper, IInstantPaymentWrapper>() { IsSingleInstance = true });
            typeCatalog.Add(new AppServiceInfo<DeviceContactService, IDeviceContactService>() { IsSingleInstance = true });
            typeCatalog.Add(new AppServiceInfo<FileLauncher, IFileLauncher>() { IsSingleInstance = true });
            typeCatalog.Add(new AppServiceInfo<FingerprintService, IFingerprintService>() { IsSingleInstance = true });
            typeCatalog.Add(new AppServiceInfo<StayAwake, IStayAwake>() { IsSingleInstance = true });
            typeCatalog.Add(new AppServiceInfo<UniqueDeviceIdentifierFactory, IUniqueDeviceIdentifierFactory>() { IsSingleInstance = true });
        }
    }
}
