/*
 * Checks an 18-character number whose last two digits must equal 98 minus the remainder of the
 * first sixteen digits times 100 divided by 97. For a leading part of 1, 100 % 97 = 3 and 98 - 3 =
 * 95, so an ending of 95 passes.
 */
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core.Validations
{
    public class Mod97IBANValidator : IIBANValidator
    {
        public virtual bool Validate(string account)
        {
            if (string.IsNullOrWhiteSpace(account))
            {
                return false;
            }
            else if (!(account.Length == 18))
            {
                return false;
            }
            else
            {
                // Non-numeric text makes Parse throw rather than return false.
                int expected = int.Parse(account.Substring(account.Length - 2));
                long actual = long.Parse(account.Substring(0, account.Length - 2));
                // Sixteen digits times 100 stays below about 10^18, within the range of long.
                long controlNumber = 98 - ((actual * 100) % 97);

                return expected == controlNumber;
            }
        }
    }
}
