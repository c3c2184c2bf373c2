/*
 * Adds a header of type THeader, wrapped in DataObject, to a DataListObject of TItem items, stored
 * through SetProperty.
 */
namespace BelneTo.DEM.Core.Models
{
    public class DataListObjectWithHeader<TItem, THeader> : DataListObject<TItem>
    {
        private DataObject<THeader> header;

        public DataObject<THeader> Header
        {
            get { return header; }
            set { SetProperty(ref header, value); }
        }
    }
}
