/*
 * An HTTP-verb request contract: GET, POST, PUT, PATCH and DELETE each take either a
 * RequestData<TInput> or a plain uri, and there is also a byte download and a document upload.
 * Reads return ResponseData typed by TResult alone, while POST, PUT, PATCH and DELETE return
 * ResponseData typed by both TResult and TInput.
 */
using BelneTo.Rest.ContentAPI.DataContracts.Models;
using BelneTo.Rest.Common.Context;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public interface IRequestService
    {
        Task<ResponseData<TResult>> GetAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class;
        Task<ResponseData<TResult>> GetAsync<TResult>(string uri, bool refresh = false) where TResult : class;
        Task<ResponseData> GetAsync(string uri, bool refresh = false);

        Task<ResponseData<TResult, TInput>> PostAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class;

        Task<ResponseData<TResult, TInput>> PostAsync<TResult, TInput>(string uri, TInput input) where TResult : class;

        Task<ResponseData<TResult, TInput>> PutAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class;
        Task<ResponseData<TResult, TInput>> PutAsync<TResult, TInput>(string uri, TInput input) where TResult : class;

        Task<ResponseData<TResult, TInput>> PatchAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class;

        Task<ResponseData<TResult, TInput>> PatchAsync<TResult, TInput>(string uri, TInput input) where TResult : class;

        Task<ResponseData<byte[]>> GetByteArrayAsync(string uri);

        Task<ResponseData<TResult, TInput>> DeleteAsync<TResult, TInput>(RequestData<TInput> input) where TResult : class;

        /// <summary>
        /// This uri-only overload still declares TInput without taking an input, so the compiler
        /// cannot infer it and callers must state both type arguments.
        /// </summary>
        Task<ResponseData<TResult, TInput>> DeleteAsync<TResult, TInput>(string uri) where TResult : class;
        /// <summary>
        /// Only Upload takes a ClientInvocationContext, and it defaults to null.
        /// </summary>
        Task<ResponseData<TResult>> Upload<TResult>(string uri, UploadDocumentCommand input, ClientInvocationContext context = null) where TResult : class;


    }
}
