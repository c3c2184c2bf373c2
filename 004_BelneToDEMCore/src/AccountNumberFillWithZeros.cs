/*
 * Normalizes an account number to 18 characters: commas, spaces, dots and hyphens are removed,
 * then the part between the first three and last two characters is left-padded with zeros to 13.
 * Only stripped lengths from 8 to 17 give a result; any other length returns null. For example,
 * "123-45678-90" becomes "1234567890", then "123" + "0000000045678" + "90".
 */
using System.Web;

namespace BelneTo.DEM.Core
{
    public class AccountNumberFillWithZeros : IAccountNumberFormatter, IApplicationService
    {
        private const int AcountNumberLength_ = 18;

        public virtual string Format(string input)
        {
            int cpyIndex = 0;
            var output = new char[input.Length];

            for (int i = 0; i < input.Length; i++)
            {
                if (input[i] != ',' && input[i] != ' ' && input[i] != '.' && input[i] != '-')
                {
                    output[cpyIndex++] = input[i];
                }
            }

            if (cpyIndex < AcountNumberLength_)
            {
                var prestring = new string(output, 0, cpyIndex);
                var diff = cpyIndex - (AcountNumberLength_ - 10);

                if (diff >= 0)
                {
                    var str_ = prestring.Substring(3, prestring.Length - 5);
                    while (str_.Length < 13)
                    {
                        str_ = "0" + str_;
                    }

                    return prestring.Substring(0, 3) + str_ + prestring.Substring(prestring.Length - 2);
                }
            }

            return null;
        }
    }
}
