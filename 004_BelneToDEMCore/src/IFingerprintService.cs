namespace BelneTo.DEM.Core
{
    using System.Threading.Tasks;

    /// <summary>
    /// ==============================  Consider ! CROSSPLATFORM !  =================================
	/// ALL INTERFACES SHOULD BE PROPERLY CRAFTED SO THAT EVERYTHING AVAILABLE IN ONE PLATFORM
	/// IS PROPERLY MOCKED OR INTERFACED FOR OTHER PLATFORM AS WELL
	/// ===========================================================================================
	/// 
    /// Abstraction for accessing fingerprint services via specific platform API's
    /// </summary>
    public interface IFingerprintService : IApplicationService
    {
        /// <summary>
        /// Check support before asking for permission, and ask for permission before authorizing.
        /// </summary>
        Task<FingerprintSupport> CheckFingerprintSupportAsync();

        Task<FingerprintPermissionResult> RequestPermissionAsync();

        /// <summary>
        /// True only when the fingerprint check passed.
        /// </summary>
        Task<bool> AuthorizeFingerprintAsync();
    }
}
