using BelneTo.Rest.Common.Authorization.SigningConfiguration;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Authorization signing model manager.
    /// </summary>
    public interface ISigningModelManager
    {
        /// <summary>
        /// Gets the signing model list task.
        /// </summary>
        /// <param name="invocationContext">Invocation context identifying client of this call.</param>
        /// <param name="uriParams">The uri parameter.</param>
        /// <param name="include">Holds field names separated by a comma to be included in the entity.</param>
        /// <param name="trim">Holds the field names separated by a comma which will not be included in the entity.</param>
        /// <returns>Result of operation.</returns>
        Task<List<SigningModel>> SigningModelGetListAsync(ClientOperationContext invocationContext, SigningModelGetListUriParams uriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the signing model list.
        /// </summary>
        /// <param name="invocationContext">Invocation context identifying client of this call.</param>
        /// <param name="uriParams">The uri parameter.</param>
        /// <param name="include">Holds field names separated by a comma to be included in the entity.</param>
        /// <param name="trim">Holds the field names separated by a comma which will not be included in the entity.</param>
        /// <returns>Result of operation.</returns>
        List<SigningModel> SigningModelGetList(ClientOperationContext invocationContext, SigningModelGetListUriParams uriParams, IncludeFields include = null, ExcludeFields trim = null);
    }
}
