/*
 * Declares an asynchronous source of all translations, returned as a two-level concurrent
 * dictionary of strings.
 */
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public interface ITranslationProvider : IApplicationService
    {
        Task<ConcurrentDictionary<string, ConcurrentDictionary<string, string>>> GetTranslationsAsync();
    }
}
