namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Marks a service that the application container registers and hands out through
    /// ResolveService.
    /// </summary>
    public interface IApplicationService
    {
    }
}
