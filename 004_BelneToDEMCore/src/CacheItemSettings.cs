namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Cache rule for API answers: a method and a route (or route prefix) whose answers are kept
    /// for ExpirationTimeInSec seconds, per customer when Scope is "customer", otherwise for all.
    /// </summary>
    public class CacheItemSettings
    {
        public string Method { get; set; }

        public string Uri { get; set; }

        public string Scope { get; set; }

        /// <summary>
        /// 0 or less keeps the answer for 30 minutes.
        /// </summary>
        public int ExpirationTimeInSec { get; set; }

        /// <summary>
        /// True stores the answer in the protected cache.
        /// </summary>
        public bool IsProtected { get; set; }
    }
}
