using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Long running Itinitalization async  method before(possibly) system resorce consuming part of app initialization starts 
    /// </summary>
    public interface IIntializeObject
    {
        /// <summary>
        /// Returns false if initialization failed.
        /// </summary>
        Task<bool> InitializeAsync();
    }
}
