using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.SurveyAPI.DataContracts.Models;
using BelneTo.Rest.SurveyAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.SurveyAPI.Interface
{
    /// <summary>
    /// Handles survey API surveytemplate requests
    /// </summary>
    public interface ITemplatesManager
    {
        /// <summary>
        /// Gets a list of all surveytemplates using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="templatesGetListUriParams">Parameters used to filter the surveytemplates list</param>
        /// <param name="paging">Parameters that controls pagination</param>
        /// <param name="sorting">Parameters that orders results</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>List of Surveys objects</returns>
        Task<SurveyList> GetListAsync(ClientOperationContext operationContext, TemplatesGetListUriParams templatesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a list of all surveytemplates using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="templatesGetListUriParams">Parameters used to filter the surveytemplates list</param>
        /// <param name="paging">Parameters that controls pagination</param>
        /// <param name="sorting">Parameters that orders results</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>List of Surveys objects</returns>
        SurveyList GetList(ClientOperationContext operationContext, TemplatesGetListUriParams templatesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a surveytemplate using the specified parameters
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="templatesGetUriParams">Parameters used to get the surveytemplate</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>Surveytemplates object</returns>
        Task<Survey> GetAsync(ClientOperationContext operationContext, TemplatesGetUriParams templatesGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a surveytemplate using the specified parameters
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="templatesGetUriParams">Parameters used to get the surveytemplates</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>Surveytemplates object</returns>
        Survey Get(ClientOperationContext operationContext, TemplatesGetUriParams templatesGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}
