/*
 * Groups the shared services: translation, configuration, navigation, device, logging, session,
 * connectivity, cache and type provider, over container access and application info.
 */
namespace BelneTo.DEM.Core
{
    public interface IAppServices : IContainerProvider, IApplicationInfo
    {
        ITranslation Translation { get; }
        IConfiguration Config { get; }
        INavigationService Navigation { get; }      
        IDeviceService Device { get; }
        IDebugService Logger { get; }      
        ISessionState Session { get; }
        IConnectivity Connection { get; }
        ICache Cache { get; }
        ITypeProvider TypeProvider { get; }
    }
}
