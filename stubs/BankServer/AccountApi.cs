// Stand-in for the bank's REST back end and identity server, which can't be had here: what the
// account details read of an arrangement, its profile (last transaction, the loan's next
// installment and what is repaid), a loan's installment plan, worked out from the loan's terms, and
// the picture of an account.
using System;
using System.Collections.Generic;
using System.Linq;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.ArrangementAPI.DataContracts.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ProfileAPI.DataContracts.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace BankServer
{
    public static class AccountApi
    {
        public static void Map(RouteGroupBuilder user, Store store)
        {
            user.MapGet("v1/arrangement/arrangements/{arrangementNumber}/installment-plan", (string arrangementNumber, HttpContext http) =>
                ForArrangement(http, store, arrangementNumber, arrangement =>
                {
                    if (!(arrangement is TermLoan loan))
                        return Results.NotFound();
                    var plan = new InstallmentPlan();
                    plan.Items = http.Request.Page(plan, Plan(loan), new Dictionary<string, Func<InstallmentPlanRow, object>> { ["date"] = r => r.Date });
                    return Json.Write(plan);
                }));

            // The account's picture: a document the user uploaded to the content repository.
            user.MapPut("v1/account-data/accounts/{accountNumber}/image", async (string accountNumber, HttpContext http) =>
            {
                SetAccountImageUrlCommand command = await Json.ReadAsync<SetAccountImageUrlCommand>(http.Request);
                string party = http.ActingParty(store);
                Account account = store.Accounts.FirstOrDefault(a => a.AccountNumber == accountNumber);
                if (party == null || account == null || !store.HoldsAccount(party, accountNumber))
                    return party == null ? Results.StatusCode(StatusCodes.Status403Forbidden) : Results.NotFound();
                bool uploaded;
                lock (store.Documents)
                    uploaded = store.Documents.Any(d => d.Id == command?.ImageUrl && d.Owner == party);
                if (!uploaded)
                    return Results.BadRequest();
                account.ImageUrl = command.ImageUrl;
                return Json.Write(new CommandResult { Id = accountNumber });
            });

            user.MapGet("v1/profile/arrangement-profiles/{arrangementNumber}", (string arrangementNumber, HttpContext http) =>
                ForArrangement(http, store, arrangementNumber, arrangement =>
                {
                    var accounts = arrangement.Accounts?.Select(a => a.AccountNumber).ToList() ?? new List<string>();
                    List<Transaction> transactions = store.Transactions.Where(t => accounts.Contains(t.AccountNumber)).ToList();
                    var profile = new ArrangementProfile
                    {
                        ArrangementNumber = arrangement.ArrangementNumber,
                        Kind = arrangement.Kind,
                        LifecycleStatus = arrangement.Status,
                        FirstTransactionDate = transactions.Min(t => t.BookDate),
                        LastTransactionDate = transactions.Max(t => t.BookDate),
                        UnclearedChecks = 0
                    };
                    if (arrangement is TermLoan loan)
                    {
                        List<InstallmentPlanRow> plan = Plan(loan);
                        List<InstallmentPlanRow> due = plan.Where(r => r.Date > DateTime.Now).ToList();
                        profile.NextInstallmentDate = due.FirstOrDefault()?.Date;
                        profile.NextInstallmentAmount = (double?)due.FirstOrDefault()?.Annuity;
                        profile.RemainingInstallments = due.Count;
                        profile.TotalRepaidAmount = (double?)plan.Where(r => r.Date <= DateTime.Now).Sum(r => r.PrincipalRepayment);
                        profile.AmountOverdue = 0;
                        profile.FirstDisbursementDate = loan.ContractDate;
                    }
                    return Json.Write(profile);
                }));
        }

        /// <summary>
        /// One row a month from the month after the contract: the annuity pays the month's interest
        /// on what is outstanding (the nominal rate a year over twelve) and the rest of the
        /// principal; the last row pays what is left.
        /// </summary>
        public static List<InstallmentPlanRow> Plan(TermLoan loan)
        {
            var rows = new List<InstallmentPlanRow>();
            decimal outstanding = loan.InitialAmount ?? 0, rate = (loan.Napr ?? 0) / 1200m;
            for (int i = 1; i <= (loan.TotalInstallments ?? 0) && outstanding > 0; i++)
            {
                decimal interest = Math.Round(outstanding * rate, 2);
                decimal principal = i == loan.TotalInstallments ? outstanding : Math.Min(outstanding, (loan.Annuity ?? 0) - interest);
                rows.Add(new InstallmentPlanRow
                {
                    Ordinal = i,
                    Date = loan.ContractDate?.AddMonths(i),
                    ActivityKind = "installment",
                    StartingBalance = outstanding,
                    PrincipalRepayment = principal,
                    InterestRepayment = interest,
                    Annuity = principal + interest,
                    OutstandingBalance = outstanding - principal
                });
                outstanding -= principal;
            }
            return rows;
        }

        private static IResult ForArrangement(HttpContext http, Store store, string arrangementNumber, Func<Arrangement, IResult> answer)
        {
            string party = http.ActingParty(store);
            if (party == null)
                return Results.StatusCode(StatusCodes.Status403Forbidden);
            Arrangement arrangement = store.ArrangementsOf(party).FirstOrDefault(a => a.ArrangementNumber == arrangementNumber);
            return arrangement == null ? Results.NotFound() : answer(arrangement);
        }
    }
}
