using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BelneTo.DEM.Core.Models
{
    /// <summary>
    /// Turns an object into Parametar entries keyed by property name.
    /// </summary>
    public static class ObjectToDictionaryHelper
    {
        /// <summary>
        /// One entry per public readable instance property (indexers left out), holding its
        /// current value. A null source gives an empty dictionary.
        /// </summary>
        public static IDictionary<string, Parametar> ToDictionary(object source)
        {
            var output = new Dictionary<string, Parametar>();
            if (source == null)
            {
                return output;
            }

            var properties = source.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(t => t.CanRead && t.GetIndexParameters().Length == 0);
            foreach (var property in properties)
            {
                output[property.Name] = new Parametar(property.Name, property.GetValue(source));
            }

            return output;
        }
    }
}
