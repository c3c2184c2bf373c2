/*
 * SyndDataAsync takes a callback of double and returns an int. Services lists ISyncService
 * entries, each with a Priority, a Method string and SyncAsync.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public interface  IStartupManager : IApplicationService
    {
        Task<int> SyndDataAsync(Action<double> callBack);
        IList<ISyncService> Services { get; }

        bool ContainsData { get; }

        void CancelDataUpdate();
    }


    public interface ISyncService : IApplicationService
    { 
        int Priority { get; }
        
        Task SyncAsync();

        string Method { get; }

    }
}
