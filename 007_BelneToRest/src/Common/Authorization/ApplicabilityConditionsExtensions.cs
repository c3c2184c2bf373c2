/*
 * Evaluates lists of applicability conditions against a request payload, an invocation context and
 * any earlier additional-authorization responses, and returns one details object per condition in
 * a ranked order. The public Evaluate turns the payload into a dictionary and passes it on.
 * GetAuthorizationConditionResult then scores each condition by evaluating its components, sending
 * each one to either the comparison or the expression evaluator. The results are sorted by
 * condition priority and then by a precision score built from the priority levels of the
 * components. Comparison components find a value by a dotted path through dictionaries,
 * header-like sequences or object properties, convert both sides to a declared or inferred type,
 * and compare them with CompareTo. Errors raised while a component is evaluated are caught and
 * reported as that component's status reason.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using BelneTo.Rest.Common.Authorization.ActionAuthorization;
using BelneTo.Rest.Common.Authorization.Applicability;

namespace BelneTo.Rest.Common.Authorization
{
    /// <summary>
    /// Holds no state, so each call depends only on its arguments and the condition objects passed
    /// in.
    /// </summary>
    public static class ApplicabilityConditionsExtensions
    {
        /// <summary>
        /// Entry point for a list of conditions; returns details in ranked order, and returns an
        /// empty list when there are no conditions.
        /// </summary>
        public static List<ApplicabilityDetails> Evaluate(
            this List<ApplicabilityCondition> applicability,
            Object requestPayload = null,
            Object invocationContext = null,
            List<AdditionalAuthorizationResponse> additionalAuthorizationResponses = null
        ) {
            Dictionary<string, Object> requestPayloadDictionary = requestPayload as Dictionary<string, Object>;
            // A payload that is not a Dictionary<string, Object>, including null, is wrapped under
            // the empty-string key. Path lookups that miss the top-level keys then search this
            // wrapped object by reflection.
            if (!(requestPayload is Dictionary<string, Object>)) {
                requestPayloadDictionary = new Dictionary<string, object> { { string.Empty, requestPayload } };
            }
            // Resolves to the private overload because the payload is now typed as a dictionary.
            return Evaluate(applicability, requestPayloadDictionary, invocationContext, additionalAuthorizationResponses);
        }

        /// <summary>
        /// Ranks the conditions. Each condition's priority becomes 1/Priority, so priority 1 gives
        /// 1.0 and priority 4 gives 0.25. A missing priority, or one that is zero or below, gives 0
        /// and sorts last.
        /// </summary>
        private static List<ApplicabilityDetails> Evaluate(
            List<ApplicabilityCondition> applicabilityConditions,
            IDictionary<string, Object> requestPayload = null,
            Object invocationContext = null,
            List<AdditionalAuthorizationResponse> additionalAuthorizationResponses = null
        ) {
            // If there are no applicability condition it will be resolved as applicable
            if (applicabilityConditions == null || !applicabilityConditions.Any()) {
                // An empty result means there was nothing to check, which callers treat as
                // applicable.
                return new List<ApplicabilityDetails>();
            }

            // Each tuple holds the details, the converted priority and the precision, in that
            // order, and the sort keys read them from these positions.
            var applicabilityConditionsResults = new List<Tuple<ApplicabilityDetails, double, double>>();

            foreach (var applicabilityCondition in applicabilityConditions) {
                var applicabilityConditionResult = applicabilityCondition.GetAuthorizationConditionResult(requestPayload, invocationContext, additionalAuthorizationResponses);
                var applicabilityConditionResultDetails = applicabilityConditionResult.Item1;
                var applicabilityConditionResultPrecision = applicabilityConditionResult.Item2;
                var applicabilityConditionPriority = 0.0d;
                if (applicabilityCondition.Priority.HasValue) {
                    // Smaller positive priority numbers produce larger values, so they come first
                    // in the descending sort.
                    applicabilityConditionPriority = applicabilityCondition.Priority.Value > 0 ? Convert.ToDouble(1) / Convert.ToDouble(applicabilityCondition.Priority.Value) : 0;
                }
                applicabilityConditionsResults.Add(new Tuple<ApplicabilityDetails, double, double>(applicabilityConditionResultDetails, applicabilityConditionPriority, applicabilityConditionResultPrecision));
            }

            // Sorts by converted priority and breaks ties by precision. LINQ ordering is stable,
            // so conditions that tie on both keep their input order.
            var result = applicabilityConditionsResults.OrderByDescending(a => a.Item2).ThenByDescending(a => a.Item3).Select(a => a.Item1).ToList();

            return result;
        }

        /// <summary>
        /// Evaluates every component of one condition. The status is non-applicable if any
        /// component is non-applicable, and applicable otherwise, including when no component
        /// produced details. Also returns a precision score used only for ranking.
        /// </summary>
        internal static Tuple<ApplicabilityDetails, double> GetAuthorizationConditionResult(
            this ApplicabilityCondition applicabilityCondition,
            IDictionary<string, Object> requestPayload = null,
            Object invocationContext = null,
            List<AdditionalAuthorizationResponse> additionalAuthorizationResponses = null
        ) {
            var applicabilityConditionResultDetails = new ApplicabilityDetails() { ComponentsDetails = new List<ApplicabilityComponentDetails>() };
            // Keyed by component priority level. Item1 counts the evaluated components at that
            // level and Item2 counts how many of them were applicable.
            var componentUpperlevelStatusCountsPerLevel = new Dictionary<int, Tuple<int, int>>();

            foreach (var component in applicabilityCondition.Components) {
                var componentResultDetails = EvaluateAuthorizationConditionComponentResult(requestPayload, invocationContext, component, additionalAuthorizationResponses);

                // Components that are neither comparison nor expression components yield null;
                // they are skipped and do not affect the status.
                if (componentResultDetails != null) {
                    var priority = component.Priority ?? 0;

                    // Components without a positive priority still count toward the status but add
                    // nothing to the precision score.
                    if (priority > 0) {
                        if (!componentUpperlevelStatusCountsPerLevel.ContainsKey(priority)) componentUpperlevelStatusCountsPerLevel.Add(priority, new Tuple<int, int>(0, 0));

                        var currentLevelStatusCount = componentUpperlevelStatusCountsPerLevel[priority];
                        var x = currentLevelStatusCount.Item1 + 1;
                        var y = currentLevelStatusCount.Item2 + (componentResultDetails.Status == "applicable" ? 1 : 0);

                        componentUpperlevelStatusCountsPerLevel[priority] = new Tuple<int, int>(x, y);
                    }

                    applicabilityConditionResultDetails.ComponentsDetails.Add(componentResultDetails);
                }
            }

            // Determine applicability status
            if (applicabilityConditionResultDetails.ComponentsDetails.Any(a => a.Status == "non-applicable"))
            {
                // A single non-applicable component is enough to make the whole condition
                // non-applicable.
                applicabilityConditionResultDetails.Status = "non-applicable";
            }
            else
            {
                applicabilityConditionResultDetails.Status = "applicable";
            }

            // Determine precision for applicability details result ordering

            double applicabilityConditionResultPrecision = 0.0d;

            // Each level adds Item1/Item2 scaled by 10^-(1 + (level-1)*3): level 1 by 0.1, level 2
            // by 0.0001, level 3 by 0.0000001. For example, level 1 with 2 components of which 1
            // is applicable gives 2/1*0.1 = 0.2. Level 2 with 3 components, all applicable, gives
            // 3/3*0.0001 = 0.0001. The total is 0.2001.
            foreach (var componentUpperlevelStatusCountPerLevel in componentUpperlevelStatusCountsPerLevel) {
                var value = 0.0d;
                // A level with no applicable component contributes 0 and avoids dividing by zero.
                if (componentUpperlevelStatusCountPerLevel.Value.Item2 != 0) {
                    value = Convert.ToDouble(componentUpperlevelStatusCountPerLevel.Value.Item1) / Convert.ToDouble(componentUpperlevelStatusCountPerLevel.Value.Item2);
                }
                value = value * Math.Pow(10, -(1 + (componentUpperlevelStatusCountPerLevel.Key - 1) * 3));
                applicabilityConditionResultPrecision = applicabilityConditionResultPrecision + value;
            }

            var result = new Tuple<ApplicabilityDetails, double>(applicabilityConditionResultDetails, applicabilityConditionResultPrecision);

            return result;
        }

        /// <summary>
        /// Chooses the evaluator from the component's runtime type using as-casts. Returns null
        /// when the type matches neither evaluator.
        /// </summary>
        private static ApplicabilityComponentDetails EvaluateAuthorizationConditionComponentResult(
            IDictionary<string, Object> requestPayload,
            Object invocationContext,
            ApplicabilityConditionComponent component,
            List<AdditionalAuthorizationResponse> additionalAuthorizationResponses = null
        ) {
            ApplicabilityComponentDetails componentApplicabilityDetails = null;

            var comparisonComponent = component as ComparisonApplicabilityConditionComponent;
            if (comparisonComponent != null)
            {
                componentApplicabilityDetails = EvaluateComparisonApplicabilityConditionComponent(requestPayload, invocationContext, comparisonComponent);
            }

            var expressionComponent = component as ExpressionApplicabilityConditionComponent;
            if (expressionComponent != null)
            {
                componentApplicabilityDetails = EvaluateExpressionApplicabilityConditionComponent(requestPayload, invocationContext, expressionComponent, additionalAuthorizationResponses);
            }

            return componentApplicabilityDetails;
        }

        /// <summary>
        /// Handles only the literal "additional-authorization-required" with expression type
        /// "allowed-authorization-methods". Any other expression component keeps its Default value
        /// as the result.
        /// </summary>
        private static ExpressionApplicabilityComponentDetails EvaluateExpressionApplicabilityConditionComponent(
            IDictionary<string, Object> requestPayload,
            Object invocationContext,
            ExpressionApplicabilityConditionComponent authorizationComponent,
            List<AdditionalAuthorizationResponse> additionalAuthorizationResponses = null
        ) {
            // Default is the outcome whenever no allowed method matches or evaluation fails.
            var result = authorizationComponent.Default;
            var resultReason = string.Empty;
            var additionalData = string.Empty;

            if (authorizationComponent.Literal == "additional-authorization-required" && authorizationComponent.ExpressionType == "allowed-authorization-methods") {
                try {
                    List<string> allowedAuthorizationMethods;
                    try {
                        // The expression body must be a JSON array of method names, such as
                        // ["otp","biometric"].
                        allowedAuthorizationMethods = JsonConvert.DeserializeObject<List<string>>(authorizationComponent.Expression);
                    } catch {
                        // The inner exception is replaced so that the outer catch records a
                        // readable reason.
                        throw new Exception("Unable to deserialize list of allowed authorization methods from expression body.");
                    }

                    // The context must be a sequence of header-like name/value-list pairs. Its
                    // contents are not read here; only its type decides whether matching is
                    // attempted.
                    var invocationHeaders = invocationContext is IEnumerable<KeyValuePair<string, IEnumerable<string>>> ? (invocationContext as IEnumerable<KeyValuePair<string, IEnumerable<string>>>).ToList() : null;
                    if (invocationHeaders != null) {
                        foreach (var allowedAuthorizationMethod in allowedAuthorizationMethods) {
                            // Applicable as soon as any earlier additional-authorization response
                            // used any of the allowed methods, comparing the method names exactly.
                            if (additionalAuthorizationResponses != null && additionalAuthorizationResponses.Any(a => a.AuthorizationMethod == allowedAuthorizationMethod)) {
                                resultReason = string.Empty;
                                result = true;
                                break;
                            }
                        }
                    } else {
                        // Without a header-like context, the result stays at Default and this
                        // reason is reported.
                        resultReason = "header-resolving-problem";
                    }

                    // Set additional data
                    {
                        // Only reached when deserialization succeeded, so AdditionalData stays
                        // empty on that failure.
                        additionalData = authorizationComponent.Expression;
                    }
                } catch (Exception ex) {
                    // The exception message becomes the StatusReason, for example after a failed
                    // deserialization.
                    resultReason = ex.Message;
                }
            }

            // StatusReason falls back to the literal when there is no reason. A result that is
            // true can therefore still carry a reason such as "header-resolving-problem" when
            // Default is true.
            var componentDetails = new ExpressionApplicabilityComponentDetails
            {
                AdditionalData = additionalData,
                Literal = authorizationComponent.Literal,
                Status = (result ? "applicable" : "non-applicable"),
                StatusReason = (string.IsNullOrEmpty(resultReason) ? authorizationComponent.Literal : resultReason),
                Message = ""
            };

            return componentDetails;
        }

        /// <summary>
        /// Finds the parameter value, converts it and the comparison value to a common type,
        /// applies the operator and then the negation. Any exception is caught and reported as the
        /// reason, and the result stays at its Default value in that case.
        /// </summary>
        private static ApplicabilityComponentDetails EvaluateComparisonApplicabilityConditionComponent(
            IDictionary<string, Object> requestPayload,
            Object invocationContext,
            ComparisonApplicabilityConditionComponent comparisonApplicabilityConditionComponent
        ) {
            var result = comparisonApplicabilityConditionComponent.Default;
            var resultReason = string.Empty;
            var parameter = comparisonApplicabilityConditionComponent.Parameter;
            var resultMessage = string.Empty;

            // A negated component reports its literal with a "-negated" suffix, for example
            // "amount-limit-negated".
            var comparisonComponentLiteral = comparisonApplicabilityConditionComponent.Literal + (comparisonApplicabilityConditionComponent.IsNegated ? "-negated" : "");

            Object parameterValueContainer = null;

            try {
                // Retrieve parameterValueContainer according to comparisonApplicabilityConditionComponent.ParamaterType
                var keyValueResolved = false;
                // For a payload parameter, the first dotted segment is tried as a top-level
                // payload key. If no key matches, the whole path is searched in each payload value
                // in turn, and the first value that resolves wins.
                if (comparisonApplicabilityConditionComponent.ParamaterType == "payload-parameter") {
                    var parameterPropertypaths = parameter.Split('.').ToList();
                    var firstPropertypath = parameter.Split('.').ToList().FirstOrDefault();
                    if (requestPayload.ContainsKey(firstPropertypath)) {
                        var nestedValueContainer = requestPayload[firstPropertypath];
                        parameterPropertypaths.RemoveAt(0);
                        // A path made of one segment, for example "amount", takes the top-level
                        // value directly. For "customer.age" the value under "customer" is walked
                        // with the remaining path "age".
                        var tuple = parameterPropertypaths.Any() ? GetValue(string.Join(".", parameterPropertypaths), nestedValueContainer) : new Tuple<bool, Object>(true, nestedValueContainer);
                        parameterValueContainer = tuple.Item2;
                        keyValueResolved = tuple.Item1;
                    } else {
                        foreach (var keyValuePair in requestPayload.Select(a => a.Value).ToList()) {
                            var tuple = GetValue(parameter, keyValuePair);
                            if (!tuple.Item1) {
                                continue;
                            }
                            parameterValueContainer = tuple.Item2;
                            keyValueResolved = tuple.Item1;
                            if (keyValueResolved) {
                                break;
                            }
                        }
                    }
                    // A parameter that cannot be found raises an exception; it becomes the
                    // StatusReason and leaves the result at Default.
                    if (!keyValueResolved) {
                        throw new ArgumentException(string.Format("Request payload does not contains parameter identified by {0}.", comparisonApplicabilityConditionComponent.Parameter));
                    }
                } else if (comparisonApplicabilityConditionComponent.ParamaterType == "invocation-context-parameter") {
                    // For an invocation-context parameter, the whole dotted path is walked on the
                    // context object.
                    var tuple = GetValue(comparisonApplicabilityConditionComponent.Parameter, invocationContext);
                    parameterValueContainer = tuple.Item2;
                    keyValueResolved = tuple.Item1;
                    if (!keyValueResolved) {
                        throw new ArgumentException(string.Format("Invocation context does not contains parameter identified by {0}.", comparisonApplicabilityConditionComponent.Parameter));
                    }
                } else if (comparisonApplicabilityConditionComponent.ParamaterType == "request-parameter") {
                    // For a request parameter, the first segment may pick "payload" or
                    // "invocation-context" explicitly, as in "invocation-context.Authorization".
                    // Otherwise both containers are searched in that order with the full path.
                    var requestParameterContainers = new Dictionary<string, Object>() { { "payload", requestPayload }, { "invocation-context", invocationContext } };
                    var parameterPropertypaths = parameter.Split('.').ToList();
                    var firstPropertypath = parameter.Split('.').ToList().FirstOrDefault();
                    if (!string.IsNullOrEmpty(firstPropertypath) && requestParameterContainers.ContainsKey(firstPropertypath)) {
                        var nestedValueContainer = requestParameterContainers[firstPropertypath];
                        parameterPropertypaths.RemoveAt(0);
                        // For "payload" with no further segment, the remaining path is an empty
                        // string, which looks up the empty-string key of the payload dictionary.
                        var tuple = GetValue(string.Join(".", parameterPropertypaths), nestedValueContainer);
                        parameterValueContainer = tuple.Item2;
                        keyValueResolved = tuple.Item1;
                    } else {
                        foreach (var valueContainer in requestParameterContainers.Select(a => a.Value)) {
                            var tuple = GetValue(parameter, valueContainer);
                            if (!tuple.Item1) {
                                continue;
                            }
                            parameterValueContainer = tuple.Item2;
                            keyValueResolved = tuple.Item1;
                            if (keyValueResolved) {
                                break;
                            }
                        }
                    }
                    if (!keyValueResolved) {
                        throw new ArgumentException(string.Format("Request payload does not contains parameter identified by {0}.", comparisonApplicabilityConditionComponent.Parameter));
                    }
                }

                // Parameter types not handled above leave the container null, and no error is
                // raised for them.
                object parameterValue = null;
                // Converts the found value according to the declared value type; an unknown or
                // missing type keeps it as a string.
                if (comparisonApplicabilityConditionComponent.ParamaterValueType == "string") {
                    parameterValue = parameterValueContainer != null ? parameterValueContainer.ToString() : null;
                } else if (comparisonApplicabilityConditionComponent.ParamaterValueType == "number") {
                    double number;
                    // A null or empty value raises an exception. A non-empty value that is not a
                    // number leaves parameterValue null, so the null comparison rules below decide
                    // the result.
                    if (!double.TryParse((parameterValueContainer ?? string.Empty).ToString(), out number)) {
                        if (string.IsNullOrEmpty((parameterValueContainer ?? string.Empty).ToString())) {
                            throw new ArgumentException(string.Format("Conversion is not possible. Parameter value {0} is not a numerical value.", parameterValueContainer));
                        }
                    } else {
                        parameterValue = number;
                    }
                } else if (comparisonApplicabilityConditionComponent.ParamaterValueType == "date-time") {
                    DateTime date;
                    // Same rule as for numbers: empty raises an exception, while unparseable text
                    // leaves the value null.
                    if (!DateTime.TryParse((parameterValueContainer ?? string.Empty).ToString(), out date)) {
                        if (string.IsNullOrEmpty((parameterValueContainer ?? string.Empty).ToString())) {
                            throw new ArgumentException(string.Format("Conversion is not possible. Parameter value {0} is not in date-time format", parameterValueContainer));
                        }
                    } else {
                        parameterValue = date;
                    }
                } else if (comparisonApplicabilityConditionComponent.ParamaterValueType == "time-of-day") {
                    TimeSpan time;
                    // Accepts either a time span such as "14:30" or a full date-time, whose time
                    // of day is used.
                    if (!TimeSpan.TryParse((parameterValueContainer ?? string.Empty).ToString(), out time)) {
                        DateTime date;
                        if (!DateTime.TryParse((parameterValueContainer ?? string.Empty).ToString(), out date)) {
                            if (string.IsNullOrEmpty((parameterValueContainer ?? string.Empty).ToString())) {
                                throw new ArgumentException(string.Format("Conversion is not possible. Parameter value {0} is not in date-time or time-of-day format.", parameterValueContainer));
                            }
                        } else {
                            time = date.TimeOfDay;
                        }
                    }
                    // If both parses fail on non-empty text, time keeps the default from the
                    // failed TryParse, so the value becomes 00:00:00.
                    parameterValue = time;
                } else {
                    parameterValue = parameterValueContainer != null ? parameterValueContainer.ToString() : null;
                }

                // A missing, blank or "null" (any case, trimmed) comparison value is treated as
                // null.
                var comparisonValue = (comparisonApplicabilityConditionComponent.ComparisonValue == null || comparisonApplicabilityConditionComponent.ComparisonValue.Trim().ToLower() == "null" || comparisonApplicabilityConditionComponent.ComparisonValue.Trim() == "") ? null : comparisonApplicabilityConditionComponent.ComparisonValue;
                Object comparisonValueVariable = null;
                // When either side is null, no conversion is done and the null rules below decide
                // the result.
                if (comparisonValue == null || parameterValue == null) {
                    comparisonValueVariable = comparisonValue;
                } else if (comparisonApplicabilityConditionComponent.ParamaterValueType == "string") {
                    comparisonValueVariable = comparisonValue;
                } else if (comparisonApplicabilityConditionComponent.ParamaterValueType == "number") {
                    double number;
                    // A comparison value that does not parse stays null and is handled as a null
                    // comparison.
                    if (double.TryParse(comparisonValue, out number)) {
                        comparisonValueVariable = number;
                    }
                } else if (comparisonApplicabilityConditionComponent.ParamaterValueType == "date-time") {
                    DateTime date;
                    if (DateTime.TryParse(comparisonValue, out date)) {
                        comparisonValueVariable = date;
                    }
                } else if (comparisonApplicabilityConditionComponent.ParamaterValueType == "time-of-day") {
                    TimeSpan time;
                    if (!TimeSpan.TryParse(comparisonValue, out time)) {
                        DateTime date;
                        if (DateTime.TryParse(comparisonValue, out date)) {
                            time = date.TimeOfDay;
                        }
                    }
                    // As with the parameter, a comparison value that fails both parses compares as
                    // 00:00:00.
                    comparisonValueVariable = time;
                } else {
                    // With no declared value type, conversion is tried as number, then date-time,
                    // then time of day, using whichever form both sides accept. parameterValue
                    // is converted to the same type, so both sides compare as that type.
                    var isConverted = false;
                    comparisonValueVariable = comparisonValue;

                    // Number is tried first, so "10" and "9" compare as 10 and 9, not as strings
                    // in which "10" sorts before "9".
                    if (double.TryParse(parameterValue.ToString(), out var temp) && double.TryParse(comparisonValueVariable.ToString(), out var temp1)) {
                        parameterValue = temp;
                        comparisonValueVariable = temp1;
                        isConverted = true;
                    }
                    if (!isConverted) {
                        if (DateTime.TryParse(parameterValue.ToString(), out var temp2) && DateTime.TryParse(comparisonValueVariable.ToString(), out var temp3)) {
                            parameterValue = temp2;
                            comparisonValueVariable = temp3;
                            isConverted = true;
                        }
                    }
                    if (!isConverted) {
                        // If no conversion succeeds, both sides stay strings and compare as
                        // strings.
                        if (TimeSpan.TryParse(parameterValue.ToString(), out var temp4)) {
                            if (!TimeSpan.TryParse(comparisonValueVariable.ToString(), out var temp5)) {
                                if (DateTime.TryParse(comparisonValueVariable.ToString(), out var temp6)) {
                                    comparisonValueVariable = temp6.TimeOfDay;
                                    parameterValue = temp4;
                                }
                            } else {
                                comparisonValueVariable = temp5;
                                parameterValue = temp4;
                            }
                        }
                    }
                }

                // With a null comparison value, equal-to is true only for a null parameter. The
                // ordering operators and different-than are true for any non-null parameter, and
                // unknown operators use Default.
                if (comparisonValueVariable == null) {
                    switch (comparisonApplicabilityConditionComponent.ComparisonOperator) {
                        case "equal-to":
                            result = parameterValue == null;
                            break;
                        case "less-than":
                        case "less-than-or-equal-to":
                        case "different-than":
                        case "greater-than":
                        case "greater-than-or-equal-to":
                            result = parameterValue != null;
                            break;
                        default:
                            result = comparisonApplicabilityConditionComponent.Default;
                            break;
                    }
                } else if (parameterValue == null) {
                    // With a null parameter against a real comparison value, equal-to is false and
                    // every other listed operator is true.
                    switch (comparisonApplicabilityConditionComponent.ComparisonOperator) {
                        case "equal-to":
                            result = false;
                            break;
                        case "less-than":
                        case "less-than-or-equal-to":
                        case "different-than":
                        case "greater-than":
                        case "greater-than-or-equal-to":
                            result = true;
                            break;
                        default:
                            result = comparisonApplicabilityConditionComponent.Default;
                            break;
                    }
                } else {
                    // Only primitive, nullable-of-simple and the listed system types can be
                    // compared; any other type raises an exception that ends up as the reason.
                    var type = parameterValue.GetType();
                    if (!IsSimpleType(type)) {
                        throw new ArgumentException(string.Format("Conversion is not possible. Parameter type {0} is complex, which is not supported.", type));
                    }

                    // The CompareTo overload for the value's own type is looked up by reflection.
                    // Both sides are converted to the same type above, so the argument matches it.
                    var method = type.GetMethod("CompareTo", new[] { type });
                    var compareToResult = (Int32)method.Invoke(parameterValue, new object[] { comparisonValueVariable });

                    // The sign of CompareTo gives the ordering. For example, parameter 150 against
                    // comparison 100 yields a positive number, so greater-than is true and
                    // less-than is false.
                    switch (comparisonApplicabilityConditionComponent.ComparisonOperator) {
                        case "equal-to":
                            result = compareToResult == 0;
                            break;
                        case "different-than":
                            result = compareToResult != 0;
                            break;
                        case "less-than":
                            result = compareToResult < 0;
                            break;
                        case "less-than-or-equal-to":
                            result = compareToResult <= 0;
                            break;
                        case "greater-than":
                            result = compareToResult > 0;
                            break;
                        case "greater-than-or-equal-to":
                            result = compareToResult >= 0;
                            break;
                        default:
                            result = comparisonApplicabilityConditionComponent.Default;
                            break;
                    }
                }

                // XOR with the negation flag: a true comparison on a negated component gives
                // false, and a false one gives true.
                result = result != comparisonApplicabilityConditionComponent.IsNegated;
                if (!result && string.IsNullOrEmpty(resultReason)) {
                    // For example, "Parameter's amount value (150) is not less-than (100)." is
                    // produced for an unmet less-than; negated components use the "is" wording
                    // instead.
                    resultReason = string.Format(comparisonApplicabilityConditionComponent.IsNegated ? "Parameter's {0} value ({1}) is {2} ({3})." : "Parameter's {0} value ({1}) is not {2} ({3}).",
                        parameter,
                        parameterValue == null ? "null" : parameterValue.ToString(),
                        comparisonApplicabilityConditionComponent.ComparisonOperator,
                        comparisonValueVariable == null ? "null" : comparisonValueVariable.ToString());
                }
                // Builds a compact trace such as "{amount:150}{comparison-value:100}", with "null"
                // standing in for missing sides.
                resultMessage = @"{" + parameter + ":" + ((parameterValue ?? "null") + @"}{comparison-value:" + (comparisonValueVariable ?? "null") + @"}");
            } catch (Exception ex) {
                resultReason = ex.Message;
            }

            // StatusReason is the decorated literal when there is no reason, and otherwise the
            // failure or error text.
            var componentDetails = new ComparisonApplicabilityComponentDetails
            {
                Literal = comparisonComponentLiteral,
                ParameterIdentifier = parameter,
                ParamaterType = comparisonApplicabilityConditionComponent.ParamaterType,
                Status = (result ? "applicable" : "non-applicable"),
                StatusReason = (string.IsNullOrEmpty(resultReason) ? comparisonComponentLiteral : resultReason),
                Message = resultMessage
            };

            return componentDetails;
        }

        /// <summary>
        /// Walks a dotted path one segment at a time and returns whether it was found along with
        /// the value. A null reached midway stops the walk and counts as found with a null value,
        /// so "customer.address.city" with a null address gives (true, null).
        /// </summary>
        private static Tuple<bool, Object> GetValue(string parameter, Object input) {
            Object nestedValueContainer = input;
            // An empty path splits into one empty segment, which only a container with an
            // empty-string key can match.
            var parameterPropertypaths = parameter.Split('.').ToList();

            foreach (var propertypath in parameterPropertypaths) {
                // Only actual Dictionary<string, object> instances use exact, case-sensitive key
                // lookup; other dictionary types fall through to property reflection.
                if (nestedValueContainer is Dictionary<string, object>) {
                    if (!(nestedValueContainer as Dictionary<string, object>).ContainsKey(propertypath)) {
                        return new Tuple<bool, Object>(false, null);
                    }
                    nestedValueContainer = (nestedValueContainer as Dictionary<string, object>)[propertypath];
                } else if (nestedValueContainer is IEnumerable<KeyValuePair<string, IEnumerable<string>>>) {
                    // Header-style sequences match names ignoring case and surrounding spaces, and
                    // only the first value of the first matching entry is used.
                    var nestedValueContainerDictionary = (nestedValueContainer as IEnumerable<KeyValuePair<string, IEnumerable<string>>>).ToList();
                    var propertypathLocal = propertypath;
                    if (nestedValueContainerDictionary.Any(a => a.Key.ToLower().Trim() == propertypathLocal.ToLower().Trim())) {
                        nestedValueContainer = nestedValueContainerDictionary.FirstOrDefault(a => a.Key.ToLower().Trim() == propertypathLocal.ToLower().Trim()).Value.FirstOrDefault();
                    }
                    else {
                        return new Tuple<bool, Object>(false, null);
                    }
                } else {
                    var innerObject = nestedValueContainer;
                    if (innerObject != null) {
                        // A property whose DataMember name equals the segment is preferred.
                        // Otherwise the property with the exact same name is used, so a serialized
                        // name such as "first_name" can address a FirstName property.
                        var propertyInfo = innerObject.GetType().GetProperties().FirstOrDefault(p => p.GetCustomAttributes(typeof(System.Runtime.Serialization.DataMemberAttribute), false).OfType<System.Runtime.Serialization.DataMemberAttribute>().Any(x => x.Name == propertypath)) ?? innerObject.GetType().GetProperties().FirstOrDefault(a => a.Name == propertypath);
                        if (propertyInfo == null) {
                            return new Tuple<bool, Object>(false, null);
                        }
                        nestedValueContainer = propertyInfo.GetValue(innerObject);
                    }
                }
                // An empty header value list or a null property also stops the walk here.
                if (nestedValueContainer == null) {
                    break;
                }
            }
            return new Tuple<bool, Object>(true, nestedValueContainer);
        }

        /// <summary>
        /// Also accepts Nullable&lt;T&gt; when T is itself simple, by recursing on the type
        /// argument.
        /// </summary>
        public static bool IsSimpleType(Type type) {
            return
                type.IsPrimitive ||
                new Type[] {
                    typeof(Enum),
                    typeof(String),
                    typeof(Decimal),
                    typeof(DateTime),
                    typeof(DateTimeOffset),
                    typeof(TimeSpan),
                    typeof(Guid)
                }.Contains(type) ||
                (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>) && IsSimpleType(type.GetGenericArguments()[0]));
        }
    }
}
