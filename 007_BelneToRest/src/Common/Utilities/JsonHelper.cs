/*
 * Builds a new JSON document by filling a JSON pattern with values taken from a JSON source.
 * Deserialize and ToObject parse both strings into nested Dictionary<string, object> and
 * List<object> values. CombineJsonDictionaries then walks the pattern recursively and writes into
 * a fresh target dictionary, which CombineJsons serializes. Inside pattern strings, #-prefixed dot
 * paths are replaced by source values. A key ending in "[]" holds a dot path to a source array,
 * which is either copied as it is or used to expand the pattern array of the same key once per
 * source element.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelneTo.Rest.Common.Utilities
{
    public static class JsonHelper
    {
        /// <summary>
        /// Returns a Dictionary&lt;string, object&gt; for an object, a List&lt;object&gt; for an
        /// array, or the raw primitive value, as built by ToObject.
        /// </summary>
        public static object Deserialize(string json)
        {
            return ToObject(JToken.Parse(json));
        }

        /// <summary>
        /// Both inputs need an object at the top level, since the as-casts give null for arrays or
        /// primitives. The target starts empty, so only keys the pattern produces appear in the
        /// result.
        /// </summary>
        public static string CombineJsons(string pattern, string source)
        {
            var patternJson = JsonHelper.Deserialize(pattern) as Dictionary<string, object>;
            var sourceJson = JsonHelper.Deserialize(source) as Dictionary<string, object>;
            Dictionary<string, object> targetJson = new Dictionary<string, object>();

            CombineJsonDictionaries(patternJson, sourceJson, targetJson);

            var targetJsonString = JsonConvert.SerializeObject(targetJson);

            return targetJsonString;
        }

        /// <summary>
        /// Each pattern key is handled by the shape of its value: strings become filled templates,
        /// objects recurse, and arrays are expanded through a sibling "[]" key. Numbers, booleans
        /// and null in the pattern are not written to the target. Nested pattern objects recurse
        /// with the same source dictionary, so their paths start from the same root; only array
        /// expansion switches the source to each array element.
        /// </summary>
        private static void CombineJsonDictionaries(IDictionary<string, object> targetJsonPatternDictionary, IDictionary<string, object> sourceDictionary, IDictionary<string, object> targetDictionary)
        {
            foreach (KeyValuePair<string, object> kvp in targetJsonPatternDictionary)
            {
                // A "[]" key is a directive rather than an output key, and its value names the
                // source array.
                if (kvp.Key.EndsWith("[]"))
                {
                    string keyStripped = kvp.Key.Substring(0, kvp.Key.Length - 2);
                    // With no sibling key, the directive copies the source array itself under the
                    // stripped name. Example: pattern {"tags[]": "meta.tags"} with source {"meta":
                    // {"tags": [1, 2]}} gives {"tags": [1, 2]}.
                    if (!targetJsonPatternDictionary.ContainsKey(keyStripped))
                    {
                        if (kvp.Value is string)
                        {
                            List<string> valueRoute = ((string)kvp.Value).Split('.').ToList();
                            string valueNode = valueRoute.Last();
                            valueRoute.RemoveAt(valueRoute.Count - 1);

                            IDictionary<string, object> correspondingSourceDictionary = sourceDictionary;
                            foreach (string routeItem in valueRoute)
                            {
                                if (correspondingSourceDictionary != null && correspondingSourceDictionary.ContainsKey(routeItem))
                                {
                                    correspondingSourceDictionary = correspondingSourceDictionary[routeItem] as Dictionary<string, object>;
                                }
                                else
                                {
                                    break;
                                }
                            }

                            if (correspondingSourceDictionary != null && correspondingSourceDictionary.ContainsKey(valueNode))
                            {
                                var param = correspondingSourceDictionary[valueNode];
                                // Only a list is copied, as a new List; a missing path or a
                                // non-array value leaves the key out.
                                if (param is List<object>)
                                    targetDictionary[keyStripped] = ((List<object>)param).ToList();
                            }
                            continue;
                        }
                    }
                    else
                    {
                        // The sibling key exists, so the array branch below reads this directive
                        // and the directive itself adds nothing.
                        continue;
                    }
                }

                if (kvp.Value is string)
                {
                    string stringValue = kvp.Value as string;

                    // Placeholders are found per space-separated word starting with '#', and a
                    // word holding several '#' parts yields each part. Example: "Hi #user.name!
                    // #a#b" gives "user.name!", "a" and "b". Trailing punctuation stays in the
                    // path and is handled by the partial key match below.
                    List<string> valuesToPopulate = stringValue.Split(' ').Where(a => a.StartsWith("#")).ToList().SelectMany(b => b.Split('#')).Where(c => !string.IsNullOrEmpty(c)).Select(d => d.Trim()).ToList();

                    foreach (var valueToPopulate in valuesToPopulate)
                    {
                        // The last dot segment is the key to read, and the segments before it are
                        // the route of nested objects.
                        List<string> valueRoute = valueToPopulate.Split('.').ToList();
                        string valueNode = valueRoute.Last();

                        valueRoute.RemoveAt(valueRoute.Count - 1);

                        IDictionary<string, object> correspondingSourceDictionary = sourceDictionary;
                        foreach (string routeItem in valueRoute)
                        {
                            if (correspondingSourceDictionary != null && correspondingSourceDictionary.ContainsKey(routeItem))
                            {
                                // A route value that is not a dictionary is tried as JSON object
                                // text through its string form. A null value or text that does not
                                // parse stops resolution and leaves the placeholder unchanged.
                                if (correspondingSourceDictionary[routeItem] is Dictionary<string, object>)
                                    correspondingSourceDictionary = correspondingSourceDictionary[routeItem] as Dictionary<string, object>;
                                else if (correspondingSourceDictionary[routeItem] == null)
                                    correspondingSourceDictionary = null;
                                else
                                {
                                    try
                                    {
                                        correspondingSourceDictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(correspondingSourceDictionary[routeItem].ToString());
                                    }
                                    catch (JsonException)
                                    {
                                        correspondingSourceDictionary = null;
                                    }
                                }
                            }
                            else
                            {
                                break;
                            }
                        }

                        if (correspondingSourceDictionary != null)
                        {
                            string stringValueNode = null;
                            bool supressPopulate = false;
                            // Lookup is case-insensitive. If no exact key matches, the longest
                            // source key contained in the placeholder's last segment is used.
                            // Example: segment "name!" with keys "name" and "n" picks "name", so
                            // "#user.name" is replaced and the "!" stays. With no match at all,
                            // the placeholder is left as written.
                            if (correspondingSourceDictionary.Any(a => string.Equals(a.Key, valueNode, StringComparison.InvariantCultureIgnoreCase)))
                            {
                                stringValueNode = correspondingSourceDictionary.FirstOrDefault(a => string.Equals(a.Key, valueNode, StringComparison.InvariantCultureIgnoreCase)).Value?.ToString();
                            }
                            else if (correspondingSourceDictionary.Any(a => valueNode.ToLower().Trim().Contains(a.Key.ToLower().Trim())))
                            {
                                valueNode = correspondingSourceDictionary.Where(a => valueNode.ToLower().Trim().Contains(a.Key.ToLower().Trim())).OrderByDescending(b => b.Key.Length).FirstOrDefault().Key;
                                stringValueNode = correspondingSourceDictionary[valueNode]?.ToString();
                            }
                            else
                            {
                                supressPopulate = true;
                            }


                            if (!supressPopulate)
                            {
                                // Rebuilds the placeholder with the matched key. A route with no
                                // segments gives "#" plus the key, matching a placeholder with no
                                // dot.
                                string valueToReplaceWith = "#" + string.Join(".", valueRoute.Concat(new[] { valueNode }));
                                // String.Replace removes the placeholder when the source value is
                                // null.
                                stringValue = stringValue.Replace(valueToReplaceWith, stringValueNode);
                            }
                        }
                    }


                    // The filled string is stored under the pattern key even when no placeholder
                    // resolved.
                    targetDictionary[kvp.Key] = stringValue;
                    continue;
                }
                else if (kvp.Value is Dictionary<string, object>)
                {
                    // The child target is attached before recursion, so the nested result appears
                    // in place even when it ends up empty.
                    Dictionary<string, object> subTargetDictionary = new Dictionary<string, object>();
                    targetDictionary[kvp.Key] = subTargetDictionary;
                    CombineJsonDictionaries(kvp.Value as Dictionary<string, object>, sourceDictionary, subTargetDictionary);


                }
                else if (kvp.Value is List<object>)
                {
                    // An array in the pattern is written only when a sibling "[]" key names its
                    // source array; otherwise the key is dropped.
                    if (targetJsonPatternDictionary.ContainsKey(kvp.Key + "[]"))
                    {
                        // Only the first pattern element is used, and it must be an object,
                        // because it serves as the template for every source element. Example:
                        // {"items": [{"n": "#name"}], "items[]": "data.list"} with source list
                        // [{"name": "x"}, {"name": "y"}] gives {"items": [{"n": "x"}, {"n":
                        // "y"}]}.
                        Dictionary<string, object> patternObjectTemplate = (kvp.Value as List<object>).FirstOrDefault() as Dictionary<string, object>;
                        if (patternObjectTemplate != null)
                        {
                            List<string> valueRoute = targetJsonPatternDictionary[kvp.Key + "[]"].ToString().Split('.').ToList();
                            string valueNode = valueRoute.Last();

                            IDictionary<string, object> correspondingSourceDictionary = sourceDictionary;
                            valueRoute.RemoveAt(valueRoute.Count - 1);

                            foreach (string routeItem in valueRoute)
                            {
                                if (correspondingSourceDictionary != null && correspondingSourceDictionary.ContainsKey(routeItem))
                                {
                                    correspondingSourceDictionary = correspondingSourceDictionary[routeItem] as Dictionary<string, object>;
                                }
                                else
                                {
                                    break;
                                }
                            }

                            if (correspondingSourceDictionary != null && correspondingSourceDictionary.ContainsKey(valueNode))
                            {
                                var correspondingSourceList = correspondingSourceDictionary[valueNode];
                                if (correspondingSourceList is List<object>)
                                {
                                    List<Dictionary<string, object>> targetList = new List<Dictionary<string, object>>();
                                    targetDictionary[kvp.Key] = targetList;

                                    // Non-object elements are skipped. Each remaining element
                                    // becomes the source for the template, so the template's
                                    // placeholders are paths relative to that element.
                                    foreach (Dictionary<string, object> listElement in (correspondingSourceList as List<object>).OfType<Dictionary<string, object>>())
                                    {
                                        Dictionary<string, object> subTargetDictionary = new Dictionary<string, object>();

                                        CombineJsonDictionaries(patternObjectTemplate, listElement, subTargetDictionary);

                                        targetList.Add(subTargetDictionary);

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Produces only Dictionary&lt;string, object&gt;, List&lt;object&gt; and primitive values,
        /// which are the exact types CombineJsonDictionaries tests for with is.
        /// </summary>
        public static object ToObject(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    return token.Children<JProperty>()
                                .ToDictionary(prop => prop.Name,
                                              prop => ToObject(prop.Value));

                case JTokenType.Array:
                    return token.Select(ToObject).ToList();

                default:
                    // JSON null parses to a JValue whose Value is null, so it comes back as null.
                    return ((JValue)token).Value;
            }
        }
    }
}
