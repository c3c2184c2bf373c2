/*
 * Checks or requests one Plugin.Permissions permission at a time, or requests a batch with no
 * argument and gets a status for each permission.
 */
using Plugin.Permissions.Abstractions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{

    public interface IPermissionsService : IApplicationService
    {
        Task<PermissionStatus> CheckPermissionsAsync(Permission permission);

        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync();
         Task<PermissionStatus> RequestPermissionAsync(Permission permission);

    }
}
