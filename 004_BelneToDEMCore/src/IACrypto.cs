/*
 * Declares string encryption under a password key, version defaulting to 2, and decryption.
 */
namespace BelneTo.DEM.Core
{
	public interface IACrypto : IApplicationService
	{
		string Encrypt(string data, string passwordKey, int ver = 2);
		string Decrypt(string data, string passwordKey, bool throwOnInvalid = false);
	}
}
