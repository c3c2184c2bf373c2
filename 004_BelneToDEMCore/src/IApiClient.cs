/*
 * Declares a client building a KContext invocation context from optional string options, and
 * storing a token and token id.
 */
using System.Collections.Generic;

namespace BelneTo.DEM.Core
{
	public interface IApiClient<KContext> : IApplicationService where KContext : class
	{
		KContext GetInvocationContext(IDictionary<string, string> options = null);
		void StoreApplicationAccessToken(string token);
		void StoreApplicationTokenId(string tokenId);
	}
}
