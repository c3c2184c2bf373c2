/*
 * Holds one limit group as bindable daily and period values for purchases (service "payment") and
 * withdrawals (service "withdrawals"). The constructor reads each value once from the group's
 * Limits. A limit with Period "P1D" counts as daily, and any other period counts as the group's
 * period limit. For each service the first matching limit wins. Counts and amounts default to 0
 * and currencies to null when no limit matches. Every property setter goes through SetProperty
 * from ObservableObject.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.ObjectModel;
using BelneTo.DEM.Core;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;

namespace BelneTo.DEM.AccountData.Usecases.CardLimits
{
    public class LimitGroupContainer : ObservableObject
    {
        /// <summary>
        /// Distinct currency codes of the four amounts, in the order the constructor fills them in.
        /// </summary>
        ObservableCollection<string> _amountCurrencyList = null;
	    public ObservableCollection<string> AmountCurrencyList
        {
            get { return _amountCurrencyList; }
            set { SetProperty(ref _amountCurrencyList, value,nameof(AmountCurrencyList)); }
        }

        /// <summary>
        /// lg and lg.Limits must be non-null. Limits is searched again for each field, and the same
        /// predicate supplies both the amount and the currency of each ACurrency.
        /// </summary>
        public LimitGroupContainer(LimitGroup lg)
        {
            // The constructor fills the backing field directly; other code can replace the whole
            // collection through the setter.
            _amountCurrencyList = new ObservableCollection<string>();

            DailyPurchaseLimitCount = lg.Limits.FirstOrDefault((x) => ((x.Period=="P1D") && (x.Service == "payment")))?.Count ?? 0;
            DailyPayoutLimitCount = lg.Limits.FirstOrDefault((x) => ((x.Period == "P1D") && (x.Service == "withdrawals")))?.Count ?? 0;
            DailyConsumptionLimitAmount = new Core.Models.ACurrency()
            {
                Amount = lg.Limits.FirstOrDefault((x) => ((x.Period == "P1D") && (x.Service == "payment")))?.Amount ?? 0,
                Code = lg.Limits.FirstOrDefault((x) => ((x.Period == "P1D") && (x.Service == "payment")))?.Currency
            };
            // A code is added only if not already present, so a group whose amounts share one
            // currency yields a one-item list. A missing limit adds a null code, at most once.
            if (!_amountCurrencyList.Contains(DailyConsumptionLimitAmount.Code)) _amountCurrencyList.Add(DailyConsumptionLimitAmount.Code);
            DailyPayoutLimitAmount = new Core.Models.ACurrency()
            {
                Amount = lg.Limits.FirstOrDefault((x) => ((x.Period == "P1D") && (x.Service == "withdrawals")))?.Amount ?? 0,
                Code = lg.Limits.FirstOrDefault((x) => ((x.Period == "P1D") && (x.Service == "withdrawals")))?.Currency
            };
            if (!_amountCurrencyList.Contains(DailyPayoutLimitAmount.Code)) _amountCurrencyList.Add(DailyPayoutLimitAmount.Code);
            // The first non-daily limit of any service sets LimitPeriod, even if the period limits
            // of other services use different text.
            var period = lg.Limits.FirstOrDefault((x) => x.Period != "P1D")?.Period;
            // Keeps only the first run of digits in the duration text, so "P7D" gives "7" and
            // "P1M" gives "1" and the unit letter is dropped. With no non-daily limit, the value
            // is null.
            LimitPeriod = period != null? Regex.Match(period, @"\d+").Value : null;
            // The period fields below use the same "not P1D" test, and each takes the first such
            // entry for its service.
            PeriodPurchaseLimitCount = lg.Limits.FirstOrDefault((x) => ((x.Period != "P1D") && (x.Service == "payment")))?.Count ?? 0;
            PeriodPayoutLimitCount = lg.Limits.FirstOrDefault((x) => ((x.Period != "P1D") && (x.Service == "withdrawals")))?.Count ?? 0;
            PeriodConsumptionLimitAmount = new Core.Models.ACurrency()
            {
                Amount = lg.Limits.FirstOrDefault((x) => ((x.Period != "P1D") && (x.Service == "payment")))?.Amount ?? 0,
                Code = lg.Limits.FirstOrDefault((x) => ((x.Period != "P1D") && (x.Service == "payment")))?.Currency
            };
            if (!_amountCurrencyList.Contains(PeriodConsumptionLimitAmount.Code)) _amountCurrencyList.Add(PeriodConsumptionLimitAmount.Code);
            PeriodPayoutLimitAmount = new Core.Models.ACurrency()
            {
                Amount = lg.Limits.FirstOrDefault((x) => ((x.Period != "P1D") && (x.Service == "withdrawals")))?.Amount ?? 0,
                Code = lg.Limits.FirstOrDefault((x) => ((x.Period != "P1D") && (x.Service == "withdrawals")))?.Currency
            };
            if (!_amountCurrencyList.Contains(PeriodPayoutLimitAmount.Code)) _amountCurrencyList.Add(PeriodPayoutLimitAmount.Code);
            GroupCategory = lg.Category;
            GroupDescription = lg.Description;
            GroupName = lg.Name;
        }

        private string _groupDescription;
        public string GroupDescription
        {
            get { return _groupDescription; }
            set { SetProperty (ref _groupDescription, value,nameof(GroupDescription)); }
        }
        private string _groupCategory;
        public string GroupCategory
        {
            get { return _groupCategory; }
            set { SetProperty (ref _groupCategory, value,nameof(GroupCategory)); }
        }

        private string _groupName;
        public string GroupName
        {
            get { return _groupName; }
            set { SetProperty (ref _groupName, value,nameof(GroupName)); }
        }


        /// <summary>
        /// The count of the first daily payment limit, or 0.
        /// </summary>
        int _dailyPurchaseLimitCount;
        public int DailyPurchaseLimitCount
        {
            get { return _dailyPurchaseLimitCount; }
            set { SetProperty(ref _dailyPurchaseLimitCount, value,nameof(DailyPurchaseLimitCount)); }
        }
        int _dailyPayoutLimitCount;
        public int DailyPayoutLimitCount
        {
            get { return _dailyPayoutLimitCount; }
            set { SetProperty(ref _dailyPayoutLimitCount, value,nameof(DailyPayoutLimitCount)); }
        }

        Core.Models.ACurrency _dailyConsumptionLimitAmount;
        public Core.Models.ACurrency DailyConsumptionLimitAmount
        {
            get { return _dailyConsumptionLimitAmount; }
            set { SetProperty(ref _dailyConsumptionLimitAmount, value,nameof(DailyConsumptionLimitAmount)); }
        }

        Core.Models.ACurrency _dailyPayoutLimitAmount;
        public Core.Models.ACurrency DailyPayoutLimitAmount
        {
            get { return _dailyPayoutLimitAmount; }
            set { SetProperty(ref _dailyPayoutLimitAmount, value,nameof(DailyPayoutLimitAmount)); }
        }
        /// <summary>
        /// Digits only, as extracted in the constructor, or null.
        /// </summary>
        string _limitPeriod;
        public string LimitPeriod
        {
            get { return _limitPeriod; }
            set { SetProperty(ref _limitPeriod, value,nameof(LimitPeriod)); }
        }

        int _periodPurchaseLimitCount;
        public int PeriodPurchaseLimitCount
        {
            get { return _periodPurchaseLimitCount; }
            set { SetProperty(ref _periodPurchaseLimitCount, value,nameof(PeriodPurchaseLimitCount)); }
        }
        int _periodPayoutLimitCount;
        public int PeriodPayoutLimitCount
        {
            get { return _periodPayoutLimitCount; }
            set { SetProperty(ref _periodPayoutLimitCount, value,nameof(PeriodPayoutLimitCount)); }
        }

        /// <summary>
        /// Amount and currency of the first non-daily payment limit.
        /// </summary>
        Core.Models.ACurrency _periodConsumptionLimitAmount;
        public Core.Models.ACurrency PeriodConsumptionLimitAmount
        {
            get { return _periodConsumptionLimitAmount; }
            set { SetProperty(ref _periodConsumptionLimitAmount, value,nameof(PeriodConsumptionLimitAmount)); }
        }

        /// <summary>
        /// Amount and currency of the first non-daily withdrawals limit.
        /// </summary>
        Core.Models.ACurrency _periodPayoutLimitAmount;
        public Core.Models.ACurrency PeriodPayoutLimitAmount
        {
            get { return _periodPayoutLimitAmount; }
            set { SetProperty(ref _periodPayoutLimitAmount, value,nameof(PeriodPayoutLimitAmount)); }
        }
        
    }
}
