/*
 * Sends runtime permission checks and requests to the cross-platform permission plugin. Single
 * checks and requests pass the given permission straight through. The bulk request reads its list
 * from the configuration injected in the constructor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace BelneTo.DEM.Core.Services
{
    /// <summary>
    /// Runtime permissions through the device's permission plugin; RequestPermissionsAsync asks
    /// for the permissions the configuration lists.
    /// </summary>
    public class PermissionService : IPermissionsService
    {
        protected readonly IConfiguration configuration;

        public PermissionService(IConfiguration configuration)
        {
            this.configuration = Guard.ArgumentNotNull(configuration, nameof(configuration));
        }

        public virtual Task<PermissionStatus> CheckPermissionsAsync(Permission permission)
        {
            return CrossPermissions.Current.CheckPermissionStatusAsync(permission);
        }

        public virtual Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync()
        {
            // A null Permissions list is replaced by an empty array, so the plugin is never handed
            // null.
            return CrossPermissions.Current.RequestPermissionsAsync(configuration.Permissions ?? new Permission[0]);
        }

        public virtual async Task<PermissionStatus> RequestPermissionAsync(Permission permission)
        {
            var result = await CrossPermissions.Current.RequestPermissionsAsync(permission);
            // The indexer assumes the plugin's dictionary contains the requested permission. If it
            // doesn't, a KeyNotFoundException is thrown instead of a status being returned.
            return result[permission];
        }
    }
}
