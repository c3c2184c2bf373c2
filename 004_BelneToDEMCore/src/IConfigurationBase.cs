namespace BelneTo.DEM.Core
{
    using System.Collections.Generic;

    /// <summary>
    /// This interface is deffinde core key/value pair configuration interface shoul must inherited
	/// </summary>
    public interface IConfigurationBase : IApplicationService, IInvalidate
    {
        /// <summary>
		/// get(string) value from configuration dictionary		
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
        object this[string key] { get; }

        /// <summary>
        /// return value and true if key exist and value is of type T
        /// </summary>
        /// <param name="key">key(string) from configuration dictionary key/value list</param>
        /// <param name="value">default and out paramitar value</param>
        /// <returns>if value is found return true and value</returns>
        bool TryGetValue<T>(string key, T defaultValue, out T value);

        /// <summary>
        /// Replace contents of Configuration dictionary 
        /// </summary>
        /// <param name="configDictionary">key/value pair</param>
        /// <param name="syncTimeStamp">if not null or empty app restart needs</param>
        void Update(Dictionary<string, object> configDictionary, string syncTimeStamp);

      }
}
