/*
 * Exposes DEMApplication.Current through IApplicationProvider, read again on every access.
 */
namespace BelneTo.DEM.Core.Services
{
    public class ApplicationProvider : IApplicationProvider
    {
        public IApplication Current => DEMApplication.Current;

        public ApplicationProvider()
        {
        }
    }
}
