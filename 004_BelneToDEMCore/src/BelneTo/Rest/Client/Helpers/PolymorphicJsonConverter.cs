/*
 * Shared base for the two polymorphic converters: it holds the discriminator property name and
 * maps a discriminator value to a subclass by reflection. GetDerivedType scans only the assembly
 * that defines the base type. It tries subclasses in the base type's namespace before any others,
 * so a same-namespace match wins when two types resolve to the same name. Each candidate's name
 * comes from its DataContract Name, else its JsonObject Id, else its class name, and is compared
 * without regard to case.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Reflection;

namespace BelneTo.Rest.Client.Helpers
{
    /// <inheritdoc />
    /// <summary>
    /// Base class for polymorphic JSON conversion
    /// </summary>
    public abstract class PolymorphicJsonConverter : JsonConverter
    {
        /// <summary>
        /// Name of the discriminator property
        /// </summary>
        public string Discriminator { get; protected set; }

        /// <summary>
        /// Get a derived type from a discriminator value
        /// </summary>
        /// <param name="baseType">Type of base object</param>
        /// <param name="name">Discriminator value</param>
        /// <returns>Type, if found, null otherwise</returns>
        public static Type GetDerivedType(Type baseType, string name)
        {
            if (baseType == null)
            {
                throw new ArgumentNullException(nameof(baseType));
            }

            // Candidates are every type in the base type's assembly that is assignable to it,
            // except the base type itself; abstract subclasses are included.
            var derivatedTypes = baseType.GetTypeInfo().Assembly.DefinedTypes.Where(t => baseType.IsAssignableFrom(t) && t != baseType.GetTypeInfo()).ToList();
            string typeName;
            foreach (var type in derivatedTypes.Where(t => t.Namespace == baseType.Namespace))
            {
                typeName = type.Name;

                // A DataContract attribute takes precedence over JsonObject; if its Name is unset,
                // the resulting null name is skipped rather than falling back to the class name.
                if (type.GetCustomAttributes<DataContractAttribute>().Any())
                {
                    typeName = type.GetCustomAttribute<DataContractAttribute>().Name;
                }
                else if (type.GetCustomAttributes<JsonObjectAttribute>().Any())
                {
                    typeName = type.GetCustomAttribute<JsonObjectAttribute>().Id;
                }

                // For example, a value of "circle" matches a class named Circle that has neither
                // attribute. A null discriminator never matches, so the method ends by returning
                // null.
                if (typeName != null && typeName.Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    return type.AsType();
                }
            }

            // Second pass, over subclasses outside the base namespace, using the same naming
            // rules.
            foreach (var type in derivatedTypes.Where(t => t.Namespace != baseType.Namespace))
            {
                typeName = type.Name;

                if (type.GetCustomAttributes<DataContractAttribute>().Any())
                {
                    typeName = type.GetCustomAttribute<DataContractAttribute>().Name;
                }
                else if (type.GetCustomAttributes<JsonObjectAttribute>().Any())
                {
                    typeName = type.GetCustomAttribute<JsonObjectAttribute>().Id;
                }

                if (typeName != null && typeName.Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    return type.AsType();
                }
            }

            return null;
        }
    }
}
