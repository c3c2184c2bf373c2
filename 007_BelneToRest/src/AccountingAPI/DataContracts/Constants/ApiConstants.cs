using System.Collections.Generic;

namespace BelneTo.Rest.AccountingAPI.DataContracts.Constants {
    /// <summary>
    /// Provides general constants used by API.
    /// </summary>
    public static class ApiConstants {
        /// <summary>
        /// Provides constants for common API problems.
        /// </summary>
        public static readonly Dictionary<int, string> ApiProblems = new Dictionary<int, string>();
    }
}
