/*
 * Declares typed get and async set of application data, plus an application type string.
 */
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public interface IApplicationState : IApplicationService
    {
        string ApplicationType { get; }

        T GetData<T>() where T : class;

        Task<bool> SetDataAsync<T>(T data) where T : class;
    }
}
