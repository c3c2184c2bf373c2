namespace BelneTo.DEM.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using BelneTo.DEM.Core.Module;
    using BelneTo.DEM.Core.ViewModels;
    using Newtonsoft.Json;
    using Xamarin.Forms;
    using Newtonsoft.Json.Linq;

    public static class Extensions
    {
        /// <summary>
        /// One Label is shared by every EvalBinding call; each call replaces its binding before
        /// reading Text.
        /// </summary>
        private static readonly Label evalBindingLabel = new Label();

        /// <summary>
        /// Resolves a binding path against value through Xamarin.Forms binding and returns the
        /// string shown in Text, not the raw property; null value or blank path gives null.
        /// </summary>
        public static object EvalBinding(this object value, string propertyName)
        {
            if (value == null || string.IsNullOrWhiteSpace(propertyName))
            {
                return default;
            }

            // Removing the old binding first stops the previous source from writing into Text.
            evalBindingLabel.RemoveBinding(Label.TextProperty);
            evalBindingLabel.SetBinding(Label.TextProperty, new Binding(propertyName, source: value));

            return evalBindingLabel.Text;
        }

        /// <summary>
        /// Checks if provided string is json
        /// </summary>
        /// <param name="jsonData">string data to be check it if is a json</param>
        /// <returns>true if input data is json</returns>
        public static bool IsJson(this string jsonData)
        {
            // Only the first non-blank character is checked and nothing is parsed, so "{abc"
            // counts as JSON while null, "" and "   " do not.
            if (string.IsNullOrWhiteSpace(jsonData))
            {
                return false;
            }

            //check first character is [ or { then for sure have to be in json
            return jsonData.Trim().Substring(0, 1).IndexOfAny(new[]
            {
                '[', '{',
            }) == 0;
        }

        /// <summary>
        /// Serializes value property object this uses Newtonsoft json serialization
        /// </summary>
        /// <param name="value">value object to be serializes</param>
        /// <returns>input value object serialized to json</returns>
        public static string SerializeObject(this object value)
        {
            // TypeNameHandling.Objects writes a $type entry per object so DeserializeObject can
            // rebuild concrete types; the Simple format leaves out assembly version, culture and
            // key.
            return JsonConvert.SerializeObject(value, Formatting.Indented, new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.Objects,
                TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple,
            });
        }

        /// <summary>
        /// Deserializes serializedJson value to object of type T this uses Newtonsoft
        /// </summary>
        /// <typeparam name="T">the type werer to deserialization sould be made</typeparam>
        /// <param name="serializedJson">string that holds data that should be deserialize</param>
        /// <returns>objet of type T that contains deserialized serializedJson value</returns>
        public static T DeserializeObject<T>(this string serializedJson)
        {
            // Null or empty input yields default(T) instead of a Json.NET error.
            if (string.IsNullOrEmpty(serializedJson))
            {
                return default;
            }

			// Honors the $type entries written by SerializeObject, so concrete types are restored
			// rather than just T.
			return JsonConvert.DeserializeObject<T>(serializedJson, new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.Objects,
            });
        }

        /// <summary>
        /// Method resposible for geeting the name of member that provided expresion refers to
        /// </summary>
        /// <typeparam name="T">the object type that contains member to which refers provided expression</typeparam>
        /// <param name="expr">the expression that is pointint to the member whose name should be fotan in decleration type</param>
        /// <returns>the name of member to which expression was refering</returns>
        public static string GetParameterName<T>(Expression<Func<T>> expr)
        {
            if (expr == null)
            {
                return string.Empty;
            }

            // Only member-access bodies work: () => this.Name gives "Name"; any other body throws
            // InvalidCastException.
            return ((MemberExpression)expr.Body).Member.Name;
        }

        #region Service Extensions

        /// <summary>
        /// A set Implementation wins; otherwise the instance's runtime type, else a lookup by
        /// ImplementationTypeName, is stored in info.Type.
        /// </summary>
        public static Type GetImplementationTypeByName(this AppServiceInfo info)
        {
            if (info.Implementation != null)
            {
                return info.Implementation;
            }

            info.Type = info.Instance?.GetType() ?? GetTypeBy(info.ImplementationTypeName);
            return info.Type;
        }

        #endregion
        #region First Include Extension

        /// <summary>
        /// Trys to return the type with provided name.
        /// </summary>
        /// <param name="name">the name of the type</param>
        /// <returns>System.Type if exist else null</returns>
        public static Type GetTypeBy(this string name)
        {
            try
            {
                // Type.GetType returns null for unknown names and, unless the name is
                // assembly-qualified, searches only the calling assembly and mscorlib; a null or
                // malformed name throws, which also ends as null.
                return Type.GetType(name);
            }
            catch
            {
                return null;
            }
        }

        public static Type GetTypeByName(this ITypeInfo info)
        {
            // A resolved type is cached in info.Type; an unresolved name stays null, so every call
            // looks it up again.
            if (info.Type != null)
            {
                return info.Type;
            }

            info.Type = GetTypeBy(info.TypeName);
            return info.Type;
        }



        #endregion

        #region Typeprovider extensions

        public static IEnumerable<ApplicationModuleInfo> GetRegisteredModules(this ITypeProvider provider)
        {
            // These filters use OfType, so entries of other kinds are skipped; results are lazy
            // and enumerate Types again each time.
            return provider.Types.OfType<ApplicationModuleInfo>();
        }

        public static IEnumerable<ViewModelInfo> GetRegisteredViewModels(this ITypeProvider provider)
        {
            return provider.Types.OfType<ViewModelInfo>();
        }

        public static IEnumerable<WidgetInfo> GetRegisteredWidgetModels(this ITypeProvider provider)
        {
            return provider.Types.OfType<WidgetInfo>();
        }

        public static IEnumerable<AppServiceInfo> GetRegisteredServices(this ITypeProvider provider)
        {
            return provider.Types.OfType<AppServiceInfo>();
        }

        public static IEnumerable<TranslationResourceInfo> GetRegisteredTranslationResources(
            this ITypeProvider provider)
        {
            return provider.Types.OfType<TranslationResourceInfo>();
        }

        #endregion

        #region Resource Dictionary Extensions

        /// <summary>
        /// Try get value that is stored in resurce dictionary
        /// </summary>
        /// <typeparam name="T">the type of object that you are expecting </typeparam>
        /// <param name="dictionary">Resource dictionary</param>
        /// <param name="key">The resourceDictionary key that you wnat data from</param>
        /// <param name="defaultValue">default value if one isn't return</param>
        /// <returns></returns>
        public static T TryGetValue<T>(this ResourceDictionary dictionary, string key, T defaultValue = default)
        {
            // defaultValue is returned both when the key is missing and when the stored value is
            // not a T.
            if (TryGetValue<T>(dictionary, key, out var value))
            {
                return value;
            }

            return defaultValue;
        }

        public static bool TryGetValue<T>(this ResourceDictionary dictionary, string key, out T value)
        {
            value = default;
            // The is T test also rejects null entries, leaving value at default and the result
            // false.
            if (dictionary.TryGetValue(key, out var data) && data is T variable)
            {
                value = variable;
                return true;
            }

            return false;
        }

        #endregion


        /// <summary>
        /// Extension method for the "generic class" T. 
        /// it allows the method to take an Action&lt;T&gt; as a parameter, and invoke it on the instance that called it, 
        /// if it is not null.
        /// 
        /// IMPORTANT, Action has to be a generic Action&lt;T&gt; for the algorithm to work
        /// 
        /// example 
        
        /// public class Car
        /// {
        ///     public string Name { get; set; }
        /// 
        ///     public Car GetACopy()
        ///     {
        ///         var car = new Car();
        ///         instance.InvokeAction((carInst) => {
        ///             car.Name = carInst.Name;
        ///         });
        ///         return car;
        ///     }
        /// }
        /// </summary>
        /// <typeparam name="T">the type that you want to invoke the action on</typeparam>
        /// <param name="instance">the actual instance of T that you are calling action on</param>
        /// <param name="action"> the action, instance should be passed to the method as an paramater.</param>
        public static void InvokeAction<T>(this T instance, Action<T> action) where T : class
        {
            // With the class constraint this test fails only for a null instance, so the action is
            // skipped then.
            if (instance is T instance1)
            {
                action(instance1);
            }
        }
    }
}
