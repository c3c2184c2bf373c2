/*
 * Keeps an ordered list of display parameters for type T, keyed by PropertyName. Both AddOrUpdate
 * overloads keep names unique, so the SingleOrDefault lookups find at most one match. A new entry
 * gets an Order one past the current maximum.
 */
using System.Collections.Generic;
using System.Linq;

namespace BelneTo.DEM.Core.Models
{
    public class DisplaySettings<T>
    {
        protected readonly List<DisplayParametar<T>> parametars;

        public DisplaySettings()
        {
            parametars = new List<DisplayParametar<T>>();
            ForType = typeof(T);
        }

        public IEnumerable<DisplayParametar<T>> DisplayParametars => parametars.AsEnumerable();

        public System.Type ForType { get; protected set; }

        public void AddOrUpdate(string name)
        {
            // Orders 1, 2 and 5 give the new entry 6; an empty list gives 1. Orders are never
            // compacted, so gaps left by Remove stay.
            var latest = 0;
            if (parametars.Any())
            {
                latest = parametars.Max(x => x.Order);
            }
            var expandParam = new DisplayParametar<T>
            {
                PropertyName = name,
                Order = latest + 1
            };
            // A replacement also gets the next Order, which moves the name to the end, and any
            // other values set on the old entry are lost.
            var old = parametars.Where(t => t.PropertyName == name).SingleOrDefault();
            if (old != null)
            {
                parametars[parametars.IndexOf(old)] = expandParam;
            }
            else
            {
                parametars.Add(expandParam);
            }
        }

        public bool TryGet(string name, out DisplayParametar<T> displayParametar)
        {
            displayParametar = parametars.Where(t => t.PropertyName == name).SingleOrDefault();

            return displayParametar != null;
        }

        /// <summary>
        /// Returns these settings, so that calls can be chained.
        /// </summary>
        public DisplaySettings<T> AddOrUpdate(DisplayParametar<T> parametar)
        {
            var old = parametars.Where(t => t.PropertyName == parametar.PropertyName).SingleOrDefault();

            if (old != null)
            {
                parametars[parametars.IndexOf(old)] = parametar;
                return this;
            }
            int latest = 0;

            if (parametars.Any())
            {
                latest = parametars.Max(x => x.Order);
            }

            // Only a new entry is renumbered; a replacement keeps whatever Order the caller gave
            // it.
            parametar.Order = latest + 1;
            parametars.Add(parametar);
            return this;
        }

        public void Remove(string name)
        {
            // An unknown name is ignored.
            if (TryGet(name, out var param))
            {
                parametars.Remove(param);
            }
        }
    }
}
