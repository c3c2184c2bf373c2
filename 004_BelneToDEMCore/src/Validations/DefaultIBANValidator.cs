/*
 * Checks an account number with the IBAN mod-97 rule. The input is uppercased and must hold only
 * letters, digits and spaces; after spaces are removed, its first four characters move to the end.
 * Letters become two-digit numbers, and the resulting digit string must leave remainder 1 when
 * divided by 97. Null, empty or other characters return false.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core.Validations
{
    public class DefaultIBANValidator : IIBANValidator
    {
        public virtual bool Validate(string account)
        {
            account = account?.ToUpper();

            if (string.IsNullOrEmpty(account))
            {
                return false;
            }

            // The pattern admits only letters, digits and spaces, starting with a letter or digit.
            if (Regex.IsMatch(account, @"^[A-Z0-9][A-Z0-9 ]*\z"))
            {
                account = account.Replace(" ", string.Empty);
                // Input shorter than four characters after removing spaces cannot be rearranged.
                if (account.Length < 4)
                {
                    return false;
                }
                // For "AB12CD" this gives "CDAB12".
                var newPosition = account.Substring(4, account.Length - 4) + account.Substring(0, 4);

                var subtractValue = 55;
                var accountNumberSb = new StringBuilder();
                foreach (var current in newPosition)
                {
                    // Letters map to their character code minus 55, so 'A' (65) becomes 10 and 'Z'
                    // becomes 35; digits stay single digits.
                    accountNumberSb.Append(Char.IsLetter(current) ? current - subtractValue : int.Parse(current.ToString()));
                }
                var accountNumber = accountNumberSb.ToString();
                var checkNumber = int.Parse(accountNumber.Substring(0, 1));
                // The remainder is taken after every digit, so checkNumber stays below 97 and a
                // long digit string never overflows an int; for digits 1,2,3,4 the steps are 1,
                // 12, 123%97=26, 264%97=70.
                for (int i = 1; i < accountNumber.Length; i++)
                {
                    var nnn = int.Parse(accountNumber.Substring(i, 1));
                    checkNumber *= 10;
                    checkNumber += nnn;
                    checkNumber %= 97;
                }

                return checkNumber == 1;
            }
            else
            {
                return false;
            }
        }
    }
}
