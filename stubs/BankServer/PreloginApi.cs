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
        }
    }
}
