/*
 * Writes any object assignable to T as a JSON object whose first property is the discriminator
 * holding the type's name, and works only for writing. WriteJson picks the name, writes the
 * discriminator, and hands the remaining properties to JsonConverterHelper.SerializeProperties
 * inside the same object. A reader such as the deserializing counterpart can then pick the
 * subclass again.
 */
using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace BelneTo.Rest.Client.Helpers
{
    /// <summary>
    /// Serializes a polymorphic object by adding a discriminator field based on the name of the type
    /// </summary>
    public class PolymorphicSerializeJsonConverter<T> : PolymorphicJsonConverter

    where T : class
    {
        /// <summary>
        /// <see cref="PolymorphicJsonConverter"/>
        /// </summary>
        /// <param name="discriminatorField">Discriminator property name</param>
        public PolymorphicSerializeJsonConverter(string discriminatorField)
        {
            if (discriminatorField == null)
            {
                throw new ArgumentNullException(nameof(discriminatorField));
            }

            Discriminator = discriminatorField;
        }

        public override bool CanConvert(Type objectType)
        {
            // Unlike the deserializing converter, this accepts T itself and every subclass of it.
            return typeof(T).GetTypeInfo().IsAssignableFrom(objectType.GetTypeInfo());
        }

        public override bool CanRead => false;

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException(nameof(writer));
            }

            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            if (serializer == null)
            {
                throw new ArgumentNullException(nameof(serializer));
            }

            // The runtime type decides the name: its class name, or its JsonObject Id when that
            // attribute is present. Unlike the lookup in the base class, DataContract names are
            // not consulted here.
            var name = value.GetType().Name;
            if (value.GetType().GetTypeInfo().GetCustomAttributes<JsonObjectAttribute>().Any())
            {
                name = value.GetType().GetTypeInfo().GetCustomAttribute<JsonObjectAttribute>().Id;
            }

            // The discriminator is written before any other property, so it is always the object's
            // first member.
            writer.WriteStartObject();
            writer.WritePropertyName(Discriminator);
            writer.WriteValue(name);
            JsonConverterHelper.SerializeProperties(writer, value, serializer);
            writer.WriteEndObject();
        }
    }
}
