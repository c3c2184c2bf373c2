/*
 * Returns the user settings store for a given app ID and customer ID.
 */
namespace BelneTo.DEM.Core
{
    public interface IUserSettingsProvider : IApplicationService
    {
        IUserSettings Get(string appId, string customerId);
    }
}
