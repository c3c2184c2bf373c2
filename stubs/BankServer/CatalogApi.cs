// Stand-in for the bank's REST back end and identity server, which can't be had here: what the app
// shows before login (products and their images, branches and ATMs, exchange rates).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.ProductAPI.DataContracts.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace BankServer
{
    /// <summary>
    /// Maps routes answered from the shared Store: products, documents, facilities and exchange
    /// rates. Facilities are filtered by query parameters, narrowed to a radius around lat and long
    /// by the haversine formula when all three are given, and then sorted and paged by
    /// request.Page. Owned documents come only through the signed-in route, and only when the owner
    /// is among the user's parties. The exchange route takes the newest list already in effect,
    /// keeps the asked-for currencies and recounts them.
    /// </summary>
    public static class CatalogApi
    {
        public static void Map(RouteGroupBuilder open, RouteGroupBuilder user, Store store)
        {
            open.MapGet("v1/product/products", (HttpRequest request) =>
            {
                List<string> statuses = request.List("statuses"), kinds = request.List("kinds");
                string name = request.Query["name"], family = request.Query["product-family"];
                return Json.Write(new ProductList
                {
                    Products = store.Products.Where(p => statuses.Matches(p.Status) && kinds.Matches(p.Kind)
                        && (name == null || p.Name?.Contains(name, StringComparison.OrdinalIgnoreCase) == true)
                        && (family == null || p.FamilyName == family)).ToList()
                });
            });

            // The documents folder holds the customers' own documents; other folders are public.
            open.MapGet("v1/content/{repository}/{folder}/{id}", (string repository, string folder, string id) =>
                Content(store.Documents.FirstOrDefault(d => d.Repository == repository && d.Folder == folder && d.Id == id && d.Owner == null)));
            user.MapGet("v1/content/{repository}/documents/{id}", (string repository, string id, HttpContext http) =>
                Content(store.Documents.FirstOrDefault(d => d.Repository == repository && d.Folder == "documents" && d.Id == id
                    && (d.Owner == null || store.PartiesOf(http.Login().User).Contains(d.Owner)))));

            open.MapGet("v1/location/facilities", (HttpRequest request) =>
            {
                List<string> kinds = request.List("kinds"), services = request.List("services");
                string place = request.Query["place-code"];
                double? lat = Number(request, "lat"), lon = Number(request, "long"), radius = Number(request, "radius");
                IEnumerable<Facility> facilities = store.Facilities.Where(f => kinds.Matches(f.Kind)
                    && (!services.Any() || f.Services?.Any(s => services.Contains(s)) == true)
                    && (place == null || (f.Name + " " + f.Address?.Formatted).Contains(place, StringComparison.OrdinalIgnoreCase))
                    && (lat == null || lon == null || radius == null || Kilometres(lat.Value, lon.Value, f.Coordinates) <= radius));
                var list = new Facilities();
                list.Items = request.Page(list, facilities, new Dictionary<string, Func<Facility, object>>
                {
                    ["address"] = f => f.Address?.Formatted,
                    ["name"] = f => f.Name,
                    ["id"] = f => f.Id
                });
                return Json.Write(list);
            });

            open.MapGet("v1/exchange/lists/{listKind}/latest", (string listKind, HttpRequest request) =>
            {
                ExchangeRateList latest = store.ExchangeRateLists.Where(l => l.Info.ListKind == listKind && l.Info.EffectiveFrom <= DateTime.Now)
                    .OrderByDescending(l => l.Info.EffectiveFrom).FirstOrDefault();
                if (latest == null)
                    return Results.NotFound();
                List<string> currencies = request.List("currencies");
                ExchangeRateList answer = Json.Clone(latest);
                answer.Currencies = answer.Currencies.Where(c => currencies.Matches(c.Currency) || currencies.Matches(c.Code)).ToList();
                answer.Info.CurrencyCount = answer.Currencies.Count;
                return Json.Write(answer);
            });
        }

        private static IResult Content(Document document)
        {
            return document == null ? Results.NotFound() : Results.Bytes(document.Content, document.ContentType);
        }

        private static double? Number(HttpRequest request, string name)
        {
            return double.TryParse(request.Query[name], NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : (double?)null;
        }

        /// <summary>
        /// Great-circle distance from the given point to the facility.
        /// </summary>
        private static double Kilometres(double lat, double lon, Coordinates to)
        {
            double rad = Math.PI / 180, dLat = (to.Lat.Value - lat) * rad, dLon = (to.LongProperty.Value - lon) * rad;
            double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat * rad) * Math.Cos(to.Lat.Value * rad) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 12742 * Math.Asin(Math.Sqrt(a));
        }
    }
}
