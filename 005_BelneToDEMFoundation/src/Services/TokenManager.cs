/*
 * Fetches an application-level access token with the client credentials grant, using the pre-login
 * channel and scope from configuration. It returns an empty string when the response or its token
 * is null, and the IdentityManager is disposed after each call.
 */
using System;
using System.Threading.Tasks;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Foundation.Services
{
    public class TokenManager : ITokenManager
    {
        protected readonly IConfiguration config = null;


        public TokenManager(IConfiguration config)
        {
            this.config = config;
        }

        public virtual async Task<string> GetTokenAsync()
        {
            using (IdentityManager im = new IdentityManager(this.config.FactoryConfig_API_Identity_Endpoint,
                this.config.FactoryConfig_API_Pre_Channel, this.config.FactoryConfig_API_ChannelSecret,
                config.FactoryConfig_Connectivity_Cancel_After_InMilisec))
            {
                var result = await im.LoginWithClientCredentialsAsync(config.FactoryConfig_API_Pre_Scope);
                return result?.AccessToken ?? string.Empty;
            }
        }

    }
}
