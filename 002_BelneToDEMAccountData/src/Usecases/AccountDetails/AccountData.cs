/*
 * Row model shared by both account-detail list sources: an account number plus either a statement
 * or a transaction.
 */
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

namespace BelneTo.DEM.AccountData.Usecases.AccountDetails
{
    public class AccountData
    {
        public string AccountNumber { get; set; }

        public Statement Statement { get; set; }

        public Transaction Transaction { get; set; }
    }
}
