using System;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// The account newly selected in a picker, its position there and the side (from or to) it
    /// stands for.
    /// </summary>
    public class SelectionAccountChangeEventArgs : EventArgs
    {
        public SelectionAccountChangeEventArgs(DataObject<Account> newValue, int position = 0, AccountDirection direction = AccountDirection.Default)
        {
            this.NewValue = newValue;
            this.Position = position;
            this.Direction = direction;
        }

        public DataObject<Account> NewValue { get; }

        public int Position { get; }

        public AccountDirection Direction { get; }

        public string AccountNumber => this.NewValue?.Value?.AccountNumber;
    }
}
