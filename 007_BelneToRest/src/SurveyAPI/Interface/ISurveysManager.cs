using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.SurveyAPI.DataContracts.Models;
using BelneTo.Rest.SurveyAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.SurveyAPI.Interface
{
    /// <summary>
    /// Handles survey API survey requests
    /// </summary>
    public interface ISurveysManager
    {
        /// <summary>
        /// Capture survey response
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="surveysCapture">Survey response</param>
        /// <returns>Command Result</returns>
        Task<CommandResult> CaptureAsync(ClientOperationContext operationContext, CaptureSurveyCommand surveysCapture);

        /// <summary>
        /// Capture survey response
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="surveysCapture">Survey response</param>
        /// <returns>Command Result</returns>
        CommandResult Capture(ClientOperationContext operationContext, CaptureSurveyCommand surveysCapture);

        /// <summary>
        /// Gets a survey using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="surveysGetUriParams">Parameters used to get the survey</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>Survey object</returns>
        Task<Survey> GetAsync(ClientOperationContext operationContext, SurveysGetUriParams surveysGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a survey using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="surveysGetUriParams">Parameters used to get the survey</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>Survey object</returns>
        Survey Get(ClientOperationContext operationContext, SurveysGetUriParams surveysGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}
