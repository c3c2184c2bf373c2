// Stand-in for the Xamarin.Forms.Maps package (not served here): a map view that keeps its pins and region.
using System.Collections.ObjectModel;

namespace Xamarin.Forms.Maps
{
    public enum MapType
    {
        Street
    }

    public class Map : View
    {
        public Map(MapSpan region)
        {
            this.VisibleRegion = region;
        }

        public ObservableCollection<Pin> Pins { get; } = new ObservableCollection<Pin>();

        public MapSpan VisibleRegion { get; private set; }

        public MapType MapType { get; set; }

        public bool HasScrollEnabled { get; set; }

        public bool IsShowingUser { get; set; }

        public void MoveToRegion(MapSpan region)
        {
            this.VisibleRegion = region;
        }
    }
}
