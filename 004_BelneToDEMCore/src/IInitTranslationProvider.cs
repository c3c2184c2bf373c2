/*
 * Returns the initial translations as a nested dictionary of string pairs.
 */
using System.Collections.Generic;

namespace BelneTo.DEM.Core
{
    public interface IInitTranslationProvider : IApplicationService
    {
        Dictionary<string, Dictionary<string, string>> LoadInitialTranslations();
    }
}
