/*
 * Pairs data with a Selected flag that starts true; only Selected goes through SetProperty.
 */
namespace BelneTo.DEM.Core.Models
{
    public class SelectableData<T> : ObservableObject
    {
        protected bool selected = true;

        public T Data { get; set; }
        public bool Selected
        {
            get => selected;
            set => SetProperty(ref selected, value);
        }
    }
}
