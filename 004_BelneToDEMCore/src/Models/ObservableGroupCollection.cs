/*
 * Turns one LINQ grouping into an observable collection: the group's items are copied in at
 * construction, and its Key is kept fixed for grouped lists.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace BelneTo.DEM.Core.Models
{
    public class ObservableGroupCollection<S, T> : ObservableCollection<T>
    {
        public ObservableGroupCollection(IGrouping<S, T> group)
            : base(group)
        {
            this._key = group.Key;
        }

        public S Key
        {
            get
            {
                return _key;
            }
        }

        protected readonly S _key;
    }
}
