/*
 * Turns an unsuccessful HttpResponseMessage into an ApiResult whose FaultType and problem object
 * depend on the status code. For 400, 401, 416 and unlisted codes, it first tries to read the body
 * as a typed problem. If that throws or yields null, it falls back to a problem built from text.
 * Deserialization errors are only written to debug output, so they produce a fallback result
 * instead of an exception. The content argument feeds the Details of the 404, 400, 416 and 501
 * results, while 500 and unlisted codes read the body again as a string.
 */
using System.Threading.Tasks;
using BelneTo.Rest.Common.Authorization;
using BelneTo.Rest.Common.Authorization.Applicability;
using BelneTo.Rest.Common.Authorization.Permissions;
using BelneTo.Rest.Common.Exceptions;
using BelneTo.Rest.Common.Exceptions.Enum;
using BelneTo.Rest.Common.Problems;
using Newtonsoft.Json;
using System.Linq;
using BelneTo.Rest.Client.Helpers;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace BelneTo.DEM.Core.Services
{
    public class HttpResponseErrorHelper
    {
        public async Task<ApiResult> HandleUnsuccessfullResponseAsync(HttpResponseMessage response, string content)
        {
            switch (response.StatusCode)
            {
                // A 404 never reads the body; Details is the fixed prefix plus the content passed
                // in.
                case HttpStatusCode.NotFound:
                    return new ApiResult(FaultType.NotFound, new BusinessProblem
                    {
                        Details = "Not found! " + content,
                        Title = "Not found",
                        Type = "not-found"
                    });
                case HttpStatusCode.BadRequest:
                    ValidationProblem requestValidationProblem = null;
                    try
                    {
                        // A 400 body is expected to be a ValidationProblem. Both outcomes are
                        // classed ValidationFault; only the payload differs.
                        requestValidationProblem = await response.Content.ReadAsAsync<ValidationProblem>();
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(ex.GetFullMessage());
                    }

                    return requestValidationProblem != null
                        ? new ApiResult(FaultType.ValidationFault, requestValidationProblem)
                        : new ApiResult(FaultType.ValidationFault, new BusinessProblem
                        {
                            Details = "Problem with deserialization! " + content,
                            Title = "Bad request",
                            Type = "unhandled-bad-request"
                        });
                case HttpStatusCode.RequestedRangeNotSatisfiable:
                    BusinessProblem businessProblem = null;
                    try
                    {
                        // A 416 is classed BusinessFault whether or not its body can be read as a
                        // BusinessProblem.
                        businessProblem = await response.Content.ReadAsAsync<BusinessProblem>();
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(ex.GetFullMessage());
                    }

                    return businessProblem != null
                        ? new ApiResult(FaultType.BusinessFault, businessProblem)
                        : new ApiResult(FaultType.BusinessFault, new BusinessProblem
                        {
                            Details = "Problem with deserialization! " + content,
                            Title = "Business problem",
                            Type = "unhandled-business-problem"
                        });
                case HttpStatusCode.Unauthorized:
                    AuthorizationResult authorizationProblem = null;
                    try
                    {
                        // Converters for AuthorizationResult and ApplicabilityComponentDetails are
                        // collected so the body can be read into those types. When none exist, the
                        // default formatters are used instead.
                        var converters = new List<JsonConverter>();
                        converters.AddRange(Reflection.GetDeserializeConverters(typeof(AuthorizationResult)));
                        converters.AddRange(Reflection.GetDeserializeConverters(typeof(ApplicabilityComponentDetails)));

                        if (converters.Any())
                        {
                            JsonMediaTypeFormatter formatter = new JsonMediaTypeFormatter();
                            // The formatter list passed below holds only this formatter, so the
                            // read uses these settings and converters alone.
                            formatter.SerializerSettings = new JsonSerializerSettings
                            {
                                DefaultValueHandling = DefaultValueHandling.Ignore
                            };

                            foreach (var converter in converters)
                            {
                                formatter.SerializerSettings.Converters.Add(converter);
                            }

                            // The read is waited on synchronously with .Result. An exception from
                            // it arrives wrapped by the task and is caught below like any other.
                            authorizationProblem = response.Content.ReadAsAsync<AuthorizationResult>(new List<MediaTypeFormatter> { formatter }).Result;
                        }
                        else
                        {
                            authorizationProblem = response.Content.ReadAsAsync<AuthorizationResult>().Result;
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(ex.GetFullMessage());
                    }

                    // If nothing could be read, an ActivityAuthorizationResult with status
                    // "unauthorized" and reason "unable-to-deserialize-exception" still gives
                    // callers an AuthorizationFault payload.
                    return authorizationProblem != null
                        ? new ApiResult(FaultType.AuthorizationFault, authorizationProblem)
                        : new ApiResult(FaultType.AuthorizationFault, new ActivityAuthorizationResult{ Status ="unauthorized", StatusReason="unable-to-deserialize-exception" });


                case HttpStatusCode.InternalServerError:
                    // For 500, the raw body becomes Details without any attempt to parse it.
                    var exception = await response.Content.ReadAsStringAsync();
                    return new ApiResult(FaultType.SystemFault, new BusinessProblem
                    {
                        Details = exception,
                        Title = "Internal server error",
                        Type = "system-error"
                    });
                case HttpStatusCode.NotImplemented:
                    return new ApiResult(FaultType.NotImplementedFault, new BusinessProblem
                    {
                        Details = "Not implemented! " + content,
                        Title = "Not implemented",
                        Type = "not-implemented"
                    });
                default:
                    BusinessProblem businessProblemTry = null;
                    try
                    {
                        // Unlisted codes are first tried as a BusinessProblem, which makes them a
                        // BusinessFault.
                        businessProblemTry = await response.Content.ReadAsAsync<BusinessProblem>();
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(ex.GetFullMessage());
                    }

                    // Otherwise the fault type is Exception and Type is the status name; for
                    // example, 403 gives "Forbidden". Details is the body read again as text.
                    return businessProblemTry != null
                        ? new ApiResult(FaultType.BusinessFault, businessProblemTry)
                        : new ApiResult(FaultType.Exception, new BusinessProblem
                        {
                            Details = await response.Content.ReadAsStringAsync(),
                            Title = "Exception",
                            Type = response.StatusCode.ToString()
                        });

            }
        }
    }
}
