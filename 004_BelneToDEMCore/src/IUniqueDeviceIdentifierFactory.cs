/*
 * Declares an application service that returns a device identifier as a string.
 */
namespace BelneTo.DEM.Core
{
    public interface IUniqueDeviceIdentifierFactory : IApplicationService
    {
        string GetId();
    }


}
