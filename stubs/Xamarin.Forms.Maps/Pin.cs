// Stand-in for the Xamarin.Forms.Maps package (not served here): pins, positions and map spans.
namespace Xamarin.Forms.Maps
{
    public enum PinType
    {
        Place,
        SavedPin
    }

    public class Pin
    {
        public string Label { get; set; }

        public string Address { get; set; }

        public Position Position { get; set; }

        public PinType Type { get; set; }
    }

    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    public struct Distance
    {
        public double Kilometers { get; private set; }

        public static Distance FromKilometers(double kilometers)
        {
            return new Distance { Kilometers = kilometers };
        }
    }

    public class MapSpan
    {
        public Position Center { get; private set; }

        public Distance Radius { get; private set; }

        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            // Unlike Xamarin.Forms.Maps, no latitude or longitude degrees are derived here; the
            // span only keeps its center and radius.
            return new MapSpan { Center = center, Radius = radius };
        }
    }
}
