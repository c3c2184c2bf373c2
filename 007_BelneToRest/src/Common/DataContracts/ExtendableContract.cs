/*
 * Lets contracts keep JSON properties they do not declare: Json.NET fills ExtensionData with
 * unmatched properties on read and writes them back on output. The indexer edits single entries,
 * and the extension methods turn the whole dictionary into a JSON string and back.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BelneTo.Rest.Common.Utilities;

namespace BelneTo.Rest.Common.DataContracts
{
    [Serializable]
    public abstract class ExtendableContract
    {
        [JsonExtensionData]
        internal Dictionary<string, object> ExtensionData = new Dictionary<string, object>();

        public object this[string key]
        {
            get
            {
                // A missing key returns null, the same as a key stored with a null value.
                if (ExtensionData.TryGetValue(key, out var value))
                {
                    return value;
                }

                return null;
            }

            set
            {
                if (ExtensionData.ContainsKey(key))
                {
                    ExtensionData[key] = value;
                }
                else
                {
                    ExtensionData.Add(key, value);
                }
            }
        }
    }

    public static class ExtendableContractExtensions
    {
        public static string GetSerializedExtensionData(this ExtendableContract extendableContract)
        {
            return JsonConvert.SerializeObject(extendableContract.ExtensionData);
        }

        public static void SetExtensionData(this ExtendableContract extendableContract, string serializedExtensionData)
        {
            try
            {
                // Any result that is not a Dictionary<string, object>, including null, becomes an
                // empty dictionary.
                extendableContract.ExtensionData = JsonHelper.ToObject(JsonConvert.DeserializeObject(serializedExtensionData) as JToken) as Dictionary<string, object> ?? new Dictionary<string, object>();
            }
            catch
            {
                // Parse failures, such as invalid JSON, also reset to empty, dropping the previous
                // entries.
                extendableContract.ExtensionData = new Dictionary<string, object>();
            }
        }
    }
}
