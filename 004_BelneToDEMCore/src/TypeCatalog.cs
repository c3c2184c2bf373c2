/*
 * Holds a list of type catalog entries that can be added to, removed by type name, or replaced
 * when the resolved type matches.
 */
using BelneTo.DEM.Core.ViewModels;
using System.Collections.Generic;
using System.Linq;

namespace BelneTo.DEM.Core
{
    public class TypeCatalog : ITypeCatalog, ITypeProvider
    {
        protected readonly List<ITypeInfo> _items;

        public IEnumerable<ITypeInfo> Types 
        { 
            get 
            { 
                // Returns the live list, so callers see later Add, Remove and AddOrUpdate changes.
                return this._items; 
            } 
        }

        public TypeCatalog(IEnumerable<ITypeInfo> items)
        {
            this._items = new List<ITypeInfo>();
            if (items != null)
            {
                _items.AddRange(items);
            }
        }

        /// <summary>
        /// Add does not check for duplicates; AddOrUpdate is the method that replaces an existing
        /// entry.
        /// </summary>
        public void Add(ITypeInfo typeInfo)
        {
            this._items.Add(typeInfo);
        }

        public bool Remove(string typeName)
        {
            // SingleOrDefault throws if two entries share the name, which Add allows.
            var item = this._items.Where(t => t.TypeName == typeName).SingleOrDefault();
            if(item != null)
            {
                return this._items.Remove(item);
            }
            return false;
        }

        public void AddOrUpdate(ITypeInfo typeInfo)
        {
            // Matching uses the resolved Type rather than the TypeName string, and the replacement
            // is appended to the end of the list instead of taking the old position.
            if (this._items.Any(mi => mi.GetTypeByName() == typeInfo.GetTypeByName()))
            {
                var item = this._items.Where(mi => mi.GetTypeByName() == typeInfo.GetTypeByName()).Single();
                this._items.Remove(item);
            }
            this.Add(typeInfo);
        }
    }

}
