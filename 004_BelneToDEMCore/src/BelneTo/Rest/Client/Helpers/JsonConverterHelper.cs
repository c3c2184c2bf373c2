using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace BelneTo.Rest.Client.Helpers
{
    /// <summary>
    /// Helpers shared by the JSON converters.
    /// </summary>
    public static class JsonConverterHelper
    {
        /// <summary>
        /// Writes the serializable properties of value, under their contract names, into the
        /// object the caller has already started. Null values are skipped when the serializer
        /// ignores nulls.
        /// </summary>
        public static void SerializeProperties(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var contract = (JsonObjectContract)serializer.ContractResolver.ResolveContract(value.GetType());
            foreach (var property in contract.Properties)
            {
                if (property.Ignored || !property.Readable)
                {
                    continue;
                }

                var propertyValue = property.ValueProvider.GetValue(value);
                if (propertyValue == null && (property.NullValueHandling ?? serializer.NullValueHandling) == NullValueHandling.Ignore)
                {
                    continue;
                }

                writer.WritePropertyName(property.PropertyName);
                serializer.Serialize(writer, propertyValue);
            }
        }
    }
}
