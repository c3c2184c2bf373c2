/*
 * Declares read-only application identity: name, id, GUID and a start sync date string.
 */
using System;

namespace BelneTo.DEM.Core
{
    public interface IApplicationInfo
    {
        string ApplicationName { get; }

        string ApplicationId { get; }

        Guid ApplicationGuid { get; }

        string ApplicationStartSyncDate { get; }
    }
}
