// Stand-in for the bank's REST back end and identity server, which can't be had here: the content
// repository's folders and uploads (served back by the content GET of CatalogApi), the customers'
// own and the bank's public beneficiaries, standing orders and direct debits (bill presentment).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ContentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using ContentDocument = BelneTo.Rest.ContentAPI.DataContracts.Models.Document;

namespace BankServer
{
    public static class PaymentOrderApi
    {
        public static void Map(RouteGroupBuilder user, Store store)
        {
            MapContent(user, store);
            MapBeneficiaries(user, store);
        }

        private static void MapContent(RouteGroupBuilder user, Store store)
        {
            user.MapPost("v1/content/{repository}/folders", async (string repository, HttpContext http) =>
            {
                CreateFolderCommand command = await Json.ReadAsync<CreateFolderCommand>(http.Request);
                string party = http.ActingParty(store);
                if (party == null || command?.NewFolder == null)
                    return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : Results.BadRequest();
                Folder folder = command.NewFolder;
                folder.ContentItemId = Guid.NewGuid().ToString("N");
                folder.CreatedOn = DateTime.Now;
                folder.CreatedBy = party;
                lock (store.Folders)
                    store.Folders.Add(folder);
                return Json.Write(new CommandResult { Id = folder.ContentItemId }, StatusCodes.Status201Created);
            });

            // The form's one file becomes a document of the uploader in the repository's documents
            // folder, where the content GET serves it; its part name is "purpose:case-number".
            user.MapPost("v1/content/{repository}/folders/{folderId}", async (string repository, string folderId, HttpContext http) =>
            {
                string party = http.ActingParty(store);
                Folder folder;
                lock (store.Folders)
                    folder = store.Folders.FirstOrDefault(f => f.ContentItemId == folderId && f.CreatedBy == party);
                if (party == null || folder == null)
                    return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : Results.NotFound();
                IFormFile file = http.Request.HasFormContentType ? (await http.Request.ReadFormAsync()).Files.FirstOrDefault() : null;
                if (file == null)
                    return Results.BadRequest();
                var bytes = new MemoryStream();
                await file.CopyToAsync(bytes);
                string[] filing = (file.Name ?? "").Split(':');
                var document = new Document
                {
                    Repository = repository,
                    Folder = "documents",
                    Id = Guid.NewGuid().ToString("N"),
                    Owner = party,
                    ContentType = string.IsNullOrEmpty(file.ContentType) ? MediaType(file.FileName) : file.ContentType,
                    Content = bytes.ToArray()
                };
                lock (store.Documents)
                    store.Documents.Add(document);
                return Json.Write(new ContentDocument
                {
                    ContentItemId = document.Id,
                    Name = file.FileName,
                    Path = folder.Path,
                    CreatedOn = DateTime.Now,
                    CreatedBy = party,
                    MediaType = document.ContentType,
                    FilingPurpose = filing[0],
                    FilingCaseNumber = filing.Length > 1 ? filing[1] : null,
                    Size = document.Content.Length
                }, StatusCodes.Status201Created);
            });
        }

        private static string MediaType(string fileName)
        {
            switch (Path.GetExtension(fileName ?? "").ToLowerInvariant())
            {
                case ".png": return "image/png";
                case ".jpg": case ".jpeg": return "image/jpeg";
                case ".gif": return "image/gif";
                case ".pdf": return "application/pdf";
                default: return "application/octet-stream";
            }
        }

        private static void MapBeneficiaries(RouteGroupBuilder user, Store store)
        {
            user.MapGet("v1/payment/personal-beneficiaries", (HttpContext http) => CustomerApi.ForActingParty(http, store, party =>
            {
                lock (store.PersonalBeneficiaries)
                    return Beneficiaries(http.Request, Personal(store, party));
            }));

            user.MapGet("v1/payment/public-beneficiaries", (HttpContext http) => Beneficiaries(http.Request, store.PublicBeneficiaries));

            user.MapPost("v1/payment/personal-beneficiaries", async (HttpContext http) =>
            {
                Beneficiary beneficiary = await Json.ReadAsync<Beneficiary>(http.Request);
                string party = http.ActingParty(store);
                if (party == null || string.IsNullOrWhiteSpace(beneficiary?.Name) || beneficiary.Accounts?.Any(a => !string.IsNullOrWhiteSpace(a.AccountNumber)) != true)
                    return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : Results.BadRequest();
                lock (store.PersonalBeneficiaries)
                {
                    beneficiary.BeneficiaryId = "B-" + Guid.NewGuid().ToString("N").Substring(0, 8);
                    Personal(store, party).Add(beneficiary);
                }
                return Json.Write(new CommandResult { Id = beneficiary.BeneficiaryId }, StatusCodes.Status201Created);
            });

            // What the command leaves out stays as it was.
            user.MapPut("v1/payment/personal-beneficiaries/{beneficiaryId}", async (string beneficiaryId, HttpContext http) =>
            {
                ModifyBeneficiaryCommand command = await Json.ReadAsync<ModifyBeneficiaryCommand>(http.Request);
                string party = http.ActingParty(store);
                lock (store.PersonalBeneficiaries)
                {
                    Beneficiary beneficiary = party == null ? null : Personal(store, party).FirstOrDefault(b => b.BeneficiaryId == beneficiaryId);
                    if (beneficiary == null || command == null)
                        return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : beneficiary == null ? Results.NotFound() : Results.BadRequest();
                    beneficiary.Name = command.Name ?? beneficiary.Name;
                    beneficiary.Nickname = command.Nickname ?? beneficiary.Nickname;
                    beneficiary.Address = command.Address ?? beneficiary.Address;
                    beneficiary.ImageUrl = command.ImageUrl ?? beneficiary.ImageUrl;
                    beneficiary.IsTrusted = command.IsTrusted;
                    beneficiary.Accounts = command.Accounts ?? beneficiary.Accounts;
                    beneficiary.Identifiers = command.Identifiers ?? beneficiary.Identifiers;
                    return Json.Write(new CommandResult { Id = beneficiaryId });
                }
            });

            user.MapDelete("v1/payment/personal-beneficiaries/{beneficiaryId}", (string beneficiaryId, HttpContext http) => CustomerApi.ForActingParty(http, store, party =>
            {
                lock (store.PersonalBeneficiaries)
                {
                    return Personal(store, party).RemoveAll(b => b.BeneficiaryId == beneficiaryId) == 0
                        ? Results.NotFound() : Json.Write(new CommandResult { Id = beneficiaryId });
                }
            }));
        }

        private static List<Beneficiary> Personal(Store store, string party)
        {
            if (!store.PersonalBeneficiaries.TryGetValue(party, out List<Beneficiary> list))
                store.PersonalBeneficiaries[party] = list = new List<Beneficiary>();
            return list;
        }

        /// <summary>
        /// One page of the beneficiaries whose name or nickname, address and account hold the
        /// name, address and account asked for.
        /// </summary>
        private static IResult Beneficiaries(HttpRequest request, IEnumerable<Beneficiary> beneficiaries)
        {
            string name = request.Query["name"], address = request.Query["address"], account = request.Query["account"];
            var list = new BeneficiaryList();
            list.Items = request.Page(list, beneficiaries.Where(b => Holds(b.Name + " " + b.Nickname, name)
                && Holds(b.Address?.AddressLine + " " + b.Address?.Locality, address)
                && Holds(string.Join(" ", b.Accounts?.Select(a => a.AccountNumber) ?? Enumerable.Empty<string>()), account)),
                new Dictionary<string, Func<Beneficiary, object>> { ["name"] = b => b.Name });
            return Json.Write(list);
        }

        private static bool Holds(string text, string part)
        {
            return string.IsNullOrWhiteSpace(part) || text.Contains(part.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
