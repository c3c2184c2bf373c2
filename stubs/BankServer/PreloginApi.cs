// Stand-in for the bank's REST back end and identity server, which can't be had here: the getting
// started page and a product's documents, conditions and bundled products, from the seeded products.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using BelneTo.Rest.ProductAPI.DataContracts.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace BankServer
{
    public static class PreloginApi
    {
        public static void Map(RouteGroupBuilder open, Store store)
        {
            // The Start page's GetStarted slide: a plain page listing the products the bank offers.
            open.MapGet("get-started", () =>
            {
                string bank = store.Configuration.FirstOrDefault(c => c.Name == "FactoryConfig_Bank_Name")?.Value;
                var html = new StringBuilder("<html><body><h1>Getting started with " + WebUtility.HtmlEncode(bank) + "</h1><ul>");
                foreach (Product product in store.Products.Where(p => p.Status == "active"))
                    html.Append("<li>" + WebUtility.HtmlEncode(product.Name) + ": " + WebUtility.HtmlEncode(product.Description) + "</li>");
                return Results.Content(html.Append("</ul></body></html>").ToString(), "text/html", Encoding.UTF8);
            });

            open.MapGet("v1/product/products/{productCode}/documentation", (string productCode) =>
                Of(store, productCode, () => new ProductDocumentationList
                {
                    Documention = store.ProductDocumentation.Where(d => d.ProductCode == productCode).ToList()
                }));

            open.MapGet("v1/product/products/{productCode}/conditions", (string productCode) =>
                Of(store, productCode, () => store.ProductConditions.TryGetValue(productCode, out ProductConditions conditions) ? conditions : new ProductConditions()));

            open.MapGet("v1/product/products/{productCode}/bundled-products", (string productCode) =>
                Of(store, productCode, () => new BundledProductList
                {
                    Products = store.BundledProducts.Where(b => b.ProductCode == productCode)
                        .Select(b => store.Products.FirstOrDefault(p => p.ProductCode == b.BundledProductCode))
                        .Where(p => p != null)
                        .Select(p => new BundledProductInfo { ProductCode = p.ProductCode, Name = p.Name, Kind = p.Kind })
                        .ToList()
                }));
        }

        /// <summary>
        /// The answer about a seeded product, or 404 for a product the bank does not have.
        /// </summary>
        private static IResult Of(Store store, string productCode, Func<object> answer)
        {
            return store.Products.Any(p => p.ProductCode == productCode) ? Json.Write(answer()) : Results.NotFound();
        }
    }

    /// <summary>
    /// A product sold together with another.
    /// </summary>
    public class ProductBundle
    {
        [Newtonsoft.Json.JsonProperty("product-code")] public string ProductCode { get; set; }
        [Newtonsoft.Json.JsonProperty("bundled-product-code")] public string BundledProductCode { get; set; }
    }
}
