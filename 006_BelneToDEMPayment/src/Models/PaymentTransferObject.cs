/*
 * Abstract base of the payment models, holding debtor, creditor, amount, fee, account, location,
 * kind, value-date and urgency data, each stored through SetProperty from ObservableObject.
 * Subclasses pass a fixed kind string to the constructor, which fills defaults that a subclass
 * constructor may then replace. SetCurrentGeoLocation and SetCurrentUserAsDebtor are separate
 * steps a caller runs afterwards to overwrite the location and the debtor name and address.
 */
using System;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using Xamarin.Essentials;
using Geolocation = BelneTo.Rest.PaymentAPI.DataContracts.Models.Geolocation;
using Address = BelneTo.Rest.PaymentAPI.DataContracts.Models.Address;
using Currency = BelneTo.Rest.PaymentAPI.DataContracts.Models.Currency;
using Account = BelneTo.Rest.AccountDataAPI.DataContracts.Models.Account;

namespace BelneTo.DEM.Payment.Models
{
    public abstract class PaymentTransferObject : ObservableObject
    {
        protected string debtorName;
        protected Address debtorAddress;
        protected string creditorName;
        protected Address creditorAddress;
        protected Currency instructedAmount;
        protected Currency fee;
        protected string instructionId;
        protected Account debtorAccount;
        protected Account creditorAccount;
        protected Geolocation geolocation;
        protected string kind;
        protected DateTime valueDate;
        protected bool urgent;

        /// <summary>
        /// Both addresses get "." in AddressLine, Country and Locality instead of null, amounts and
        /// accounts start as empty objects and Geolocation at 0, 0; only the names and
        /// InstructionId start null.
        /// </summary>
        public PaymentTransferObject(string kind)
        {
            Kind = kind;
            InstructedAmount = new Currency();
            Fee = new Currency();
            DebtorAddress = new Address { AddressLine = ".", Country = ".", Locality = "." };
            CreditorAddress = new Address { AddressLine = ".", Country = ".", Locality = "." };
            DebtorAccount = new Account();
            CreditorAccount = new Account();
            Geolocation = new Geolocation { Lat = 0, LongProperty = 0 };
        }

        /// <summary>
        /// Falls back to the device's last known location when none is passed, and returns true
        /// only if a location was stored. Any exception is swallowed and returns false, leaving
        /// Geolocation as it was.
        /// </summary>
        public virtual async Task<bool> SetCurrentGeoLocation(Location location = null)
        {
            try
            {
                if (location == null)
                {
                    location = await Xamarin.Essentials.Geolocation.GetLastKnownLocationAsync();
                }

                if (location != null)
                {
                    // The double coordinates become decimals for the API model, e.g. latitude
                    // 46.05 becomes 46.05m.
                    Geolocation = new Geolocation { Lat = Convert.ToDecimal(location.Latitude), LongProperty = Convert.ToDecimal(location.Longitude) };
                    return true;
                }
            }
            catch
            {

            }
            return false;
        }

        public virtual void SetCurrentUserAsDebtor(AuthenticatedUser user)
        {
            // A null user gives an empty name; otherwise it is the last name, a space, then the
            // first name. The new Address does not set Country, replacing the object that had "."
            // there.
            DebtorName = user == null ? string.Empty : user.LastName + " " + user.FirstName;
            DebtorAddress = new Address { AddressLine = user?.Address ?? ".", Locality = user?.City ?? "." };
            // The ?? fallback only covers a null user or null field; these checks also turn empty
            // or whitespace-only values into ".".
            if (string.IsNullOrWhiteSpace(DebtorAddress.AddressLine))
            {
                DebtorAddress.AddressLine = ".";
            }
            if (string.IsNullOrWhiteSpace(DebtorAddress.Locality))
            {
                DebtorAddress.Locality = ".";
            }
        }

        public string DebtorName
        {
            get => debtorName;
            set => SetProperty(ref debtorName, value);
        }

        public Address DebtorAddress
        {
            get => debtorAddress;
            set => SetProperty(ref debtorAddress, value);
        }

        public string CreditorName
        {
            get => creditorName;
            set => SetProperty(ref creditorName, value);
        }

        public Address CreditorAddress
        {
            get => creditorAddress;
            set => SetProperty(ref creditorAddress, value);
        }

        public Currency InstructedAmount
        {
            get => instructedAmount;
            set => SetProperty(ref instructedAmount, value);
        }

        public Currency Fee
        {
            get => fee;
            set => SetProperty(ref fee, value);
        }

        public string InstructionId
        {
            get => instructionId;
            set => SetProperty(ref instructionId, value);
        }

        public Account DebtorAccount
        {
            get => debtorAccount;
            set => SetProperty(ref debtorAccount, value);
        }

        public Account CreditorAccount
        {
            get => creditorAccount;
            set => SetProperty(ref creditorAccount, value);
        }

        public Geolocation Geolocation
        {
            get => geolocation;
            set => SetProperty(ref geolocation, value);
        }

        /// <summary>
        /// The setter is protected, so only this class and its subclasses can change the kind.
        /// </summary>
        public string Kind
        {
            get => kind;
            protected set => SetProperty(ref kind, value);
        }

        /// <summary>
        /// Not set by the constructor, so it stays DateTime.MinValue until assigned.
        /// </summary>
        public DateTime ValueDate
        {
            get => valueDate;
            set => SetProperty(ref valueDate, value);
        }

        public bool Urgent
        {
            get => urgent;
            set => SetProperty(ref urgent, value);
        }
    }
}
