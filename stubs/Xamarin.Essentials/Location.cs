// Stand-in for the Xamarin.Essentials package (device APIs not implemented on net10.0): location from $BELNETO_LATITUDE/$BELNETO_LONGITUDE or Belgrade centre.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Only Kilometers exists here, while the package also has Miles; CalculateDistance ignores
    /// units and always gives kilometres.
    /// </summary>
    public enum DistanceUnits
    {
        Kilometers
    }

    public class Location
    {
        private const double EarthRadiusKm = 6371.0;

        public Location()
        {
        }

        public Location(double latitude, double longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>Great-circle (haversine) distance.</summary>
        public static double CalculateDistance(Location locationStart, Location locationEnd, DistanceUnits units)
        {
            if (locationStart == null || locationEnd == null)
            {
                throw new ArgumentNullException(locationStart == null ? nameof(locationStart) : nameof(locationEnd));
            }
            double Radians(double degrees) => degrees * Math.PI / 180.0;
            var dLat = Radians(locationEnd.Latitude - locationStart.Latitude);
            var dLon = Radians(locationEnd.Longitude - locationStart.Longitude);
            var a = Math.Pow(Math.Sin(dLat / 2), 2)
                + Math.Cos(Radians(locationStart.Latitude)) * Math.Cos(Radians(locationEnd.Latitude)) * Math.Pow(Math.Sin(dLon / 2), 2);
            return EarthRadiusKm * 2 * Math.Asin(Math.Sqrt(Math.Min(1.0, a)));
        }
    }

    public static class Geolocation
    {
        /// <summary>
        /// Never null and never needs a position fix, unlike the package, which gives null when the
        /// device has no cached position.
        /// </summary>
        public static Task<Location> GetLastKnownLocationAsync() =>
            Task.FromResult(new Location(Coordinate("BELNETO_LATITUDE", 44.8166), Coordinate("BELNETO_LONGITUDE", 20.4602)));

        private static double Coordinate(string variable, double fallback) =>
            double.TryParse(Environment.GetEnvironmentVariable(variable), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : fallback;
    }

    public class Placemark
    {
        public Location Location { get; set; }

        public string CountryName { get; set; }
    }

    public static class Geocoding
    {
        /// <summary>One placemark at the given location, in $BELNETO_COUNTRY or Serbia.</summary>
        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(Location location)
        {
            var country = Environment.GetEnvironmentVariable("BELNETO_COUNTRY");
            IEnumerable<Placemark> found = new[]
            {
                new Placemark
                {
                    Location = location ?? throw new ArgumentNullException(nameof(location)),
                    CountryName = string.IsNullOrWhiteSpace(country) ? "Serbia" : country
                }
            };
            return Task.FromResult(found);
        }
    }
}
