using BelneTo.Rest.Common.Context;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// The REST client the services use: the request calls of IRequestService, sent with a
    /// ClientInvocationContext built from configuration and the stored tokens.
    /// </summary>
    public interface IApiClient : IApiClient<ClientInvocationContext>, IRequestService
    {
    }
}
