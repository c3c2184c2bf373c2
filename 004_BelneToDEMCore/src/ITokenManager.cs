namespace BelneTo.DEM.Core
{
    using System.Threading.Tasks;

    /// <summary>
    /// Returns a valid access token.
    /// </summary>
    public interface ITokenManager : IApplicationService
    {
        /// <summary>
        /// if needed Get and Store token (this includes check of the token expiration)
        /// </summary>
        /// <returns>token</returns>
        Task<string> GetTokenAsync();
    }
}
