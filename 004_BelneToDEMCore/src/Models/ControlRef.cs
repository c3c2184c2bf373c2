/*
 * Pairs a typed control with order, id, name and info; the non-generic base can hold refs of mixed
 * control types.
 */
namespace BelneTo.DEM.Core.Models
{
    public class ControlRef<T> : ControlRef
    {
        public T Control { get; set; }
    }

    public class ControlRef
    {
        public object Info { get; set; }
        public int Order { get; set; }
        public string ControlId { get; set; }
        public string Name { get; set; }
    }

}
