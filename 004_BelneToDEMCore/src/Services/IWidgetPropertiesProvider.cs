namespace BelneTo.DEM.Core.Services
{
    using System.Collections.Generic;

    /// <summary>
    /// Stores the widget layout (which widgets, in which order, enabled or not) under a key.
    /// </summary>
    public interface IWidgetPropertiesProvider
    {
        IEnumerable<IWidgetInfo> Get(string key);

        void Set(string key, IEnumerable<IWidgetInfo> value);

        void AddOrUpdate(string key, IEnumerable<IWidgetInfo> value);
    }
}
