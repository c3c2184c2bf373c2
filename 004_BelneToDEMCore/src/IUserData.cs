/*
 * Picks a default account for a scope name, optionally from a given account list.
 */
using System.Collections.Generic;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

namespace BelneTo.DEM.Core
{
    public interface IUserData
    {
        Account GetDefaultAccount(string scopeName, List<Account> accounts = null);
    }
}
