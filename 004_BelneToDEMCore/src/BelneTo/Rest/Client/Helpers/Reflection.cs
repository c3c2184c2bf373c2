/*
 * Builds Json.NET converters for polymorphic deserialization by walking a type's property graph
 * with reflection. ReflectTypes visits a root type, list element types and non-System property
 * types. For each type that has a property marked with an attribute named DiscriminatorAttribute,
 * it records the JSON name of that discriminator. GetDeserializeConverters turns those records
 * into one PolymorphicDeserializeJsonConverter per type and caches the list per root type.
 * GetMediaTypeFormatters uses that list to configure an HTTP JSON formatter, and DeepClone uses it
 * to round-trip an object through JSON.
 */
using BelneTo.Rest.Client.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Formatting;
using System.Reflection;

namespace BelneTo.Rest.Client.Helpers
{
    public class Reflection
    {
        /// <summary>
        /// Keyed by the root type passed to GetDeserializeConverters. The stored list is returned
        /// as is, so every caller for the same root type shares one list instance.
        /// </summary>
        protected static readonly ConcurrentDictionary<Type, List<JsonConverter>> ConverterCache = new ConcurrentDictionary<Type, List<JsonConverter>>();

        public static void ReflectTypes(Type objType, ConcurrentDictionary<Type, string> dict, List<Type> reflectedTypes)
        {
            if (objType == null) return;

            if (reflectedTypes == null)
                reflectedTypes = new List<Type>();

            // Marking the type as visited before walking its properties stops recursion on
            // self-referencing or cyclic property graphs. All recursive calls share this one list.
            reflectedTypes.Add(objType);

            var sKind = string.Empty;

            PropertyInfo[] pro = objType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo p in pro)
            {
                if (!string.IsNullOrWhiteSpace(sKind))
                {
                    if (p.Name == sKind)
                    {
                        dict.GetOrAdd(objType, "kind");
                        break;
                    }
                }
                else
                {
                    var Discriminator = false;
                    var sDKind = string.Empty;
                    // Attributes are matched by simple type name, so any attribute class named
                    // DiscriminatorAttribute counts, whatever its namespace. The DataMember Name
                    // argument supplies the discriminator's JSON property name.
                    foreach (CustomAttributeData attrData in p.CustomAttributes)
                    {
                        if (attrData.AttributeType.Name == "DiscriminatorAttribute")
                        {
                            Discriminator = true;
                        }
                        if (attrData.AttributeType.Name == "DataMemberAttribute")
                        {
                            foreach (CustomAttributeNamedArgument argData in attrData.NamedArguments)
                            {
                                if (argData.MemberName == "Name")
                                {
                                    sDKind = argData.TypedValue.Value.ToString();
                                }
                            }
                        }
                    }

                    if (Discriminator)
                    {
                        if (string.IsNullOrWhiteSpace(sDKind))
                        {
                            sDKind = "kind";
                        }
                        // GetOrAdd keeps the first entry for a type, so a later marked property on
                        // the same type changes nothing. Example: a marked property with
                        // DataMember Name "type" gives the entry "type", while a marked property
                        // with no DataMember name gives "kind".
                        dict.GetOrAdd(objType, sDKind);
                    }
                }

                // Checking the property type itself plus its interfaces catches List<T>, IList<T>
                // and any type implementing IList<T>, such as arrays, so the element type T gets
                // walked too.
                foreach (Type type in p.PropertyType.GetInterfaces().Concat(new[] { p.PropertyType }))
                {
                    if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(IList<>) || type.GetGenericTypeDefinition() == typeof(List<>)))
                    {
                        Type lType = type.GetGenericArguments()[0];
                        if (!reflectedTypes.Contains(lType))
                        {
                            ReflectTypes(lType, dict, reflectedTypes);
                        }
                    }
                }

                // Types in namespaces starting with System, including List<T> itself, are not
                // walked. Every other property type is visited at most once.
                if (!p.PropertyType.Namespace.StartsWith("System") && !reflectedTypes.Contains(p.PropertyType))
                {
                    ReflectTypes(p.PropertyType, dict, reflectedTypes);
                }
            }
        }

        public static List<JsonConverter> GetDeserializeConverters(Type type)
        {
            List<JsonConverter> deserializeConverters = null;
            if(ConverterCache != null && ConverterCache.TryGetValue(type, out deserializeConverters))
                    return deserializeConverters;
            else{
                deserializeConverters = new List<JsonConverter>();
                
                ConcurrentDictionary<Type, string> polymorphTypes = new ConcurrentDictionary<Type, string>();
                // Passing null makes ReflectTypes start a fresh visited list.
                Reflection.ReflectTypes(type, polymorphTypes, null);

                foreach (KeyValuePair<Type, string> pair in polymorphTypes)
                {
                    Type pType = pair.Key;
                    string sKind = pair.Value;
                    Type sType = typeof(PolymorphicDeserializeJsonConverter<>);
                    Type genType = sType.MakeGenericType(new[] { pType });
                    // This relies on the converter having a constructor that takes the
                    // discriminator name as a string.
                    var dConv = Activator.CreateInstance(genType, sKind);
                    deserializeConverters.Add(dConv as JsonConverter);
                }
                // If two threads build the entry for the same type at once, TryAdd keeps the first
                // list, and the other thread returns its own list without caching it.
                ConverterCache.TryAdd(type, deserializeConverters);
                return deserializeConverters;
            }
        }

        public static List<MediaTypeFormatter> GetMediaTypeFormatters(Type type)
        {
            JsonMediaTypeFormatter jsonMediaFormatter = null;

            List<JsonConverter> converters = GetDeserializeConverters(type);

            // With no discriminated types, no formatter is created and an empty list is returned.
            if (converters != null && converters.Any())
            {
                jsonMediaFormatter = new JsonMediaTypeFormatter()
                {
                    SerializerSettings = new JsonSerializerSettings()
                    {
                        DefaultValueHandling = DefaultValueHandling.Include
                    }
                };

                converters.ForEach(converter => jsonMediaFormatter.SerializerSettings.Converters.Add(converter));
            }

            return jsonMediaFormatter == null ? new List<MediaTypeFormatter>() : new List<MediaTypeFormatter>()
            {
                jsonMediaFormatter
            };
        }

        /// <summary>
        /// Converters are looked up from the static type T, not the runtime type of obj, so
        /// discriminated types reachable only through a derived runtime type are not covered. Null
        /// entries, from created instances that are not JsonConverters, are dropped before
        /// deserializing.
        /// </summary>
        public static T DeepClone<T>(T obj)
        {
            var json = JsonConvert.SerializeObject(obj);
            var converters = GetDeserializeConverters(typeof(T));

            return JsonConvert.DeserializeObject<T>(json, converters.Where(converter => converter != null).ToArray());
        }
    }
}
