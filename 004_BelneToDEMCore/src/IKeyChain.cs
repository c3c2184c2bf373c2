/*
 * Stores and reads strings by key, and SetString returns a bool result.
 */
namespace BelneTo.DEM.Core
{
	public interface IKeyChain : IApplicationService
	{
		string GetString(string key);
		bool SetString(string key, string value);
	}
}
