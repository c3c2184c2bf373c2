// Stand-in for the bank's REST back end and identity server, which can't be had here: the dialog
// API (configuration, translations, languages, menu, notices, FAQ, bank contacts, user settings).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration;
using BelneTo.Rest.DialogAPI.DataContracts.Models.LocalizationStrings;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace BankServer
{
    /// <summary>
    /// Maps the dialog routes on the Store: configuration and translations on the channel group,
    /// settings on the signed-in group, and the rest open. The settings route returns 403 unless
    /// the user id is among the login user's parties. ChangedSince keeps items newer than a
    /// parseable sync-timestamp, or all items when the timestamp is absent or unparseable. Of picks
    /// FAQ data by application-id, which becomes 0 when it does not parse.
    /// </summary>
    public static class DialogApi
    {
        public static void Map(RouteGroupBuilder open, RouteGroupBuilder channel, RouteGroupBuilder user, Store store)
        {
            channel.MapGet("v1/dialog/configuration", (HttpRequest request) =>
                Json.Write(new ConfigurationItemList { Items = store.Configuration.Where(i => ChangedSince(request, i.SyncTimestamp)).ToList() }));

            channel.MapGet("v1/dialog/localization/{lang}", (string lang, HttpRequest request) =>
                Json.Write(new LocalizedValueList
                {
                    Items = store.Localization.Where(v => string.Equals(v.CultureName, lang, StringComparison.OrdinalIgnoreCase) && ChangedSince(request, v.SyncTimestamp)).ToList()
                }));

            open.MapGet("v1/dialog/localizations/languages", () => Json.Write(store.Languages));

            open.MapGet("v1/dialog/fxWeb/application-menu", () => Json.Write(store.ApplicationMenu));

            open.MapGet("v1/dialog/fxWeb/maintenance-info-messages", () =>
                Json.Write(store.MaintenanceInfoMessages.Where(m => m.ValidTo >= DateTime.Now).ToList()));

            open.MapGet("v1/dialog/faq", (HttpRequest request) =>
            {
                string category = request.Query["category-id"];
                var list = new FaqList();
                IEnumerable<Faq> faqs = Of(store.Faq, request).Where(f => category == null || f.CategoryId == category);
                list.FaqListProperty = request.Page(list, faqs, new Dictionary<string, Func<Faq, object>>
                {
                    ["question-id"] = f => f.QuestionId,
                    ["category-id"] = f => f.CategoryId,
                    ["question"] = f => f.Question
                });
                return Json.Write(list);
            });

            open.MapGet("v1/dialog/faq/categories", (HttpRequest request) =>
            {
                var list = new Categories();
                list.CategoriesProperty = request.Page(list, Of(store.FaqCategories, request), new Dictionary<string, Func<Category, object>>
                {
                    ["category-id"] = c => c.CategoryId,
                    ["title"] = c => c.Title
                });
                return Json.Write(list);
            });

            open.MapGet("v1/dialog/contacts", () => Json.Write(store.Contacts));

            user.MapGet("v1/dialog/fxWeb/settings/{userId}", (string userId, HttpContext http) =>
                !store.PartiesOf(http.Login().User).Contains(userId)
                    ? Results.StatusCode(StatusCodes.Status403Forbidden)
                    : Json.Write(store.UserSettings.Where(s => s.UserId == userId).ToList()));
        }

        /// <summary>
        /// True when the item changed after the sync-timestamp asked for, or none was asked for.
        /// </summary>
        private static bool ChangedSince(HttpRequest request, string itemTimestamp)
        {
            return !DateTime.TryParse(request.Query["sync-timestamp"], CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime since)
                || DateTime.Parse(itemTimestamp, CultureInfo.InvariantCulture) > since;
        }

        private static IEnumerable<T> Of<T>(Dictionary<int, List<T>> byApplication, HttpRequest request)
        {
            int.TryParse(request.Query["application-id"], out int application);
            return byApplication.TryGetValue(application, out List<T> items) ? items : Enumerable.Empty<T>();
        }
    }
}
