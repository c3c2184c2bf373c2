namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Comparison of account numbers written with or without separators.
    /// </summary>
    public static class AccountNumberExtensions
    {
        /// <summary>
        /// Two numbers name the same account when they are equal once ',', ' ', '.' and '-' are
        /// left out, e.g. "100-0000000000001-01" and "100000000000000101". A null or blank number
        /// matches nothing.
        /// </summary>
        public static bool IsTheSameAccount(this string accountNumber, string otherAccountNumber)
        {
            if (string.IsNullOrWhiteSpace(accountNumber) || string.IsNullOrWhiteSpace(otherAccountNumber))
            {
                return false;
            }

            return Strip(accountNumber) == Strip(otherAccountNumber);
        }

        private static string Strip(string accountNumber)
        {
            return accountNumber.Replace(",", "").Replace(" ", "").Replace(".", "").Replace("-", "");
        }
    }
}
