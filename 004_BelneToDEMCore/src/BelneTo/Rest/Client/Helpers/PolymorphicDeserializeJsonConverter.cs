/*
 * Turns a JSON object into the concrete subclass of T named by its discriminator property, and
 * works only for reading. ReadJson loads the object, asks the shared GetDerivedType lookup for a
 * subclass matching the discriminator value, and deserializes into that subclass with the caller's
 * serializer. When no subclass matches, it falls back to the requested type. The discriminator
 * property name is fixed when the converter is constructed.
 */
using BelneTo.Rest.Client.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;

namespace BelneTo.Rest.Client.Helpers
{
    /// <summary>
    /// Deserializes a polymorphic object using a discriminator field to non-abstract class
    /// </summary>
    public class PolymorphicDeserializeJsonConverter<T> : PolymorphicJsonConverter

    where T : class
    {
        /// <summary>
        /// <see cref="PolymorphicJsonConverter"/>
        /// </summary>
        /// <param name="discriminatorField">Discriminator property name</param>
        public PolymorphicDeserializeJsonConverter(string discriminatorField)
        {
            if (discriminatorField == null)
            {
                throw new ArgumentNullException(nameof(discriminatorField));
            }

            Discriminator = discriminatorField;
        }

        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            // Only the exact type T matches, not its subclasses, so deserializing into a found
            // subclass with the same serializer does not come back into this converter.
            if (typeof(T) == objectType)
            {
                return true;
            }

            return false;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)        
        {
            try
            {
                var jo = JObject.Load(reader);
                var discriminator = (string)jo[Discriminator];
                var type = GetDerivedType(typeof(T), discriminator);
                if (type != null)
                {
                    return jo.ToObject(type, serializer);
                }
                // Reached when no subclass matched, including when the field is missing and the
                // discriminator is null; the caller's serializer is not passed, so this converter
                // is not picked again for T.
                return jo.ToObject(objectType);
            }
            catch (JsonException ex)
            {
                // Malformed JSON or a failed conversion yields null instead of an exception, and
                // the error goes only to debug output.
                Debug.WriteLine("ReadJson" + ex.ToString());
                return null;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
