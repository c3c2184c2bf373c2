/*
 * Builds bindable view state for card spending limits from a list of limit records. The main
 * constructor converts the list into per-limit containers, then fills three channel groups (ATM,
 * POS and online, the last matched as vpos) with the first daily and first monthly limit of each.
 * Each group's visibility depends on whether it found any limit. Its enabled flag depends on
 * whether any count or amount is positive, or on the card being inactive. LimitCommands later
 * reads those flags back and yields, per slot, either a command keeping the current values or one
 * that zeroes them.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BelneTo.DEM.AccountData.Usecases.CardLimits
{
    public class LimitListContainer : ObservableObject
    {
        /// <summary>
        /// Used when no limit data exists: ATM and POS are shown and enabled, online is shown but
        /// disabled, and Model and AmountCurrencyList stay null.
        /// </summary>
        public LimitListContainer()
        {
            IsAtmEnabled = IsAtmVisible = true;
            IsPosVisible = IsPosEnabled = true;
            IsOnlineEnabled = false;
            IsOnlineVisible = true;
        }
        /// <summary>
        /// Passing isActive false marks every group enabled whatever its values, while IsCardActive
        /// also requires holderId to equal customerId.
        /// </summary>
        public LimitListContainer(List<Limit> ll, string customerId, bool isActive = true, string holderId = null, string currecyCode = null)
        {
            // The currency list holds at most the one given code and stays empty when the code is
            // null or blank.
            _amountCurrencyList = new ObservableCollection<string>();
            if (!string.IsNullOrWhiteSpace(currecyCode))
            {
                _amountCurrencyList.Add(currecyCode);
            }
            Model = ll;
            // Each limit is matched by channel and period; a limit with channel any matches every
            // channel, so one such limit can fill the ATM, POS and online groups at once.
            List<LimitContainer> lc = ll.ToContainerList();
            AtmLimits = new LimitGroupCompactContainer
            {
                DailyLimits = lc.FirstOrDefault(x => (x.LimitChannel == Channel.atm || x.LimitChannel == Channel.any) && x.LimitPeriod == Period.daily),
                MonthlyLimits = lc.FirstOrDefault(x => (x.LimitChannel == Channel.atm || x.LimitChannel == Channel.any) && x.LimitPeriod == Period.monthly)
            };
            // Visibility and enabled state are set independently, so a group hidden for lack of
            // limits is still given an enabled flag.
            if (!AtmLimits.HasDailyLimits && !AtmLimits.HasMonthlyLimits)
            {
                IsAtmVisible = false;
            }
            // Example: daily count 0 and amount 0 with no monthly limit gives GetEnabledState
            // false, so the ATM group is disabled for an active card but enabled for an inactive
            // one.
            IsAtmEnabled = AtmLimits.GetEnabledState || !isActive;

            PosLimits = new LimitGroupCompactContainer
            {
                DailyLimits = lc.FirstOrDefault(x => (x.LimitChannel == Channel.pos || x.LimitChannel == Channel.any) && x.LimitPeriod == Period.daily),
                MonthlyLimits = lc.FirstOrDefault(x => (x.LimitChannel == Channel.pos || x.LimitChannel == Channel.any) && x.LimitPeriod == Period.monthly)
            };
            if (!PosLimits.HasDailyLimits && !PosLimits.HasMonthlyLimits)
            {
                IsPosVisible = false;
            }
            IsPosEnabled = PosLimits.GetEnabledState || !isActive;

            OnlineLimits = new LimitGroupCompactContainer
            {
                DailyLimits = lc.FirstOrDefault(x => (x.LimitChannel == Channel.vpos || x.LimitChannel == Channel.any) && x.LimitPeriod == Period.daily),
                MonthlyLimits = lc.FirstOrDefault(x => (x.LimitChannel == Channel.vpos || x.LimitChannel == Channel.any) && x.LimitPeriod == Period.monthly)
            };
            if (!OnlineLimits.HasDailyLimits && !OnlineLimits.HasMonthlyLimits)
            {
                IsOnlineVisible = false;
            }
            IsOnlineEnabled = OnlineLimits.GetEnabledState || !isActive;

            // With holderId left at its default null and a non-null customerId this is false even
            // for an active card.
            IsCardActive = isActive && holderId == customerId;
        }

        /// <summary>
        /// Keeps the list passed to the constructor; as a plain field it raises no change
        /// notification.
        /// </summary>
        public List<Limit> Model;
        /// <summary>
        /// Each read builds a fresh six-entry list in the order ATM, POS, online, daily before
        /// monthly. An entry is null where a group or that period's limit is absent. A limit with
        /// channel any can fill several slots, so the same LimitId may appear more than once.
        /// </summary>
        public List<SetLimitCommand> LimitCommands => new List<SetLimitCommand>
        {
            IsAtmEnabled ? AtmLimits?.DailyLimits?.EnabledLimitCommand : AtmLimits?.DailyLimits?.DisabledLimitCommand,
            IsAtmEnabled ? AtmLimits?.MonthlyLimits?.EnabledLimitCommand : AtmLimits?.MonthlyLimits?.DisabledLimitCommand,
            IsPosEnabled ? PosLimits?.DailyLimits?.EnabledLimitCommand : PosLimits?.DailyLimits?.DisabledLimitCommand,
            IsPosEnabled ? PosLimits?.MonthlyLimits?.EnabledLimitCommand : PosLimits?.MonthlyLimits?.DisabledLimitCommand,
            IsOnlineEnabled ? OnlineLimits?.DailyLimits?.EnabledLimitCommand : OnlineLimits?.DailyLimits?.DisabledLimitCommand,
            IsOnlineEnabled ? OnlineLimits?.MonthlyLimits?.EnabledLimitCommand : OnlineLimits?.MonthlyLimits?.DisabledLimitCommand
        };

        #region PropertyBag

        private LimitGroupCompactContainer _atmLimits;
        private LimitGroupCompactContainer _posLimits;
        private LimitGroupCompactContainer _onlineLimits;
        private ObservableCollection<string> _amountCurrencyList;
        private bool _isAtmEnabled;
        private bool _isPosEnabled;
        private bool _isOnlineenabled;
        private bool _isCardActive;
        /// <summary>
        /// Visibility starts true so the constructor only has to clear it for empty groups.
        /// </summary>
        private bool _isAtmVisible = true;
        private bool _isPosVisible = true;
        private bool _isOnlineVisible = true;

        public ObservableCollection<string> AmountCurrencyList { get => _amountCurrencyList; set => SetProperty(ref _amountCurrencyList, value); }
        public bool IsAtmEnabled { get => _isAtmEnabled; set => SetProperty(ref _isAtmEnabled, value); }
        public bool IsPosEnabled { get => _isPosEnabled; set => SetProperty(ref _isPosEnabled, value); }
        public bool IsOnlineEnabled { get => _isOnlineenabled; set => SetProperty(ref _isOnlineenabled, value); }
        public LimitGroupCompactContainer AtmLimits { get => _atmLimits; set => SetProperty(ref _atmLimits, value); }
        public LimitGroupCompactContainer PosLimits { get => _posLimits; set => SetProperty(ref _posLimits, value); }
        public LimitGroupCompactContainer OnlineLimits { get => _onlineLimits; set => SetProperty(ref _onlineLimits, value); }
        public bool IsAtmVisible { get => _isAtmVisible; set => SetProperty(ref _isAtmVisible, value); }
        public bool IsPosVisible { get => _isPosVisible; set => SetProperty(ref _isPosVisible, value); }
        public bool IsOnlineVisible { get => _isOnlineVisible; set => SetProperty(ref _isOnlineVisible, value); }
        public bool IsCardActive { get => _isCardActive; set => SetProperty(ref _isCardActive, value); }

        #endregion
    }

    /// <summary>
    /// Pairs the daily and monthly limit found for one channel; either may be null.
    /// </summary>
    public class LimitGroupCompactContainer : ObservableObject
    {
        public bool HasDailyLimits => DailyLimits != null;
        public bool HasMonthlyLimits => MonthlyLimits != null;
        /// <summary>
        /// Comparisons on a null container lift to null and count as false. Example: no daily limit
        /// and a monthly limit with count 0 and amount 500 gives true.
        /// </summary>
        public bool GetEnabledState => DailyLimits?.PeriodLimitCount > 0 || MonthlyLimits?.PeriodLimitCount > 0 || DailyLimits?.PeriodLimitAmount.Amount > 0 || MonthlyLimits?.PeriodLimitAmount.Amount > 0;

        #region PropertyBag

        private LimitContainer _dailyLimits;
        private LimitContainer _monthlyLimits;

        /// <summary>
        /// HasDailyLimits is computed from this property, so its change is raised here by hand; the
        /// monthly setter does the same.
        /// </summary>
        public LimitContainer DailyLimits { get => _dailyLimits; set { SetProperty(ref _dailyLimits, value); OnPropertyChanged("HasDailyLimits"); } }
        public LimitContainer MonthlyLimits { get => _monthlyLimits; set { SetProperty(ref _monthlyLimits, value); OnPropertyChanged("HasMonthlyLimits"); } }

        #endregion
    }

    /// <summary>
    /// Holds one limit's period, channel, count and amount, and turns them into set-limit commands.
    /// </summary>
    public class LimitContainer : ObservableObject
    {
        public Limit Source { get; set; }

        /// <summary>
        /// Built anew on every read from the current LimitId and the values in
        /// EnabledLimitCondition.
        /// </summary>
        public SetLimitCommand EnabledLimitCommand => new SetLimitCommand
        {
            LimitId = LimitId,
            LimitValue = EnabledLimitCondition
        };
        /// <summary>
        /// Channel is sent as the enum member's name, and Period comes from PeriodString rather
        /// than from LimitPeriod.
        /// </summary>
        public LimitCondition EnabledLimitCondition => new LimitCondition
        {
            Amount = PeriodLimitAmount.Amount,
            Kind = "period-limits",
            Period = PeriodString,
            Count = PeriodLimitCount,
            Currency = PeriodLimitAmount.Code,
            Service = "",
            Channel = LimitChannel.ToString()
        };
        public SetLimitCommand DisabledLimitCommand => new SetLimitCommand
        {
            LimitId = LimitId,
            LimitValue = DisabledLimitCondition
        };

        /// <summary>
        /// Keeps period, currency and channel but sends zero for both amount and count, so it
        /// differs from the enabled condition only in those two values.
        /// </summary>
        public LimitCondition DisabledLimitCondition => new LimitCondition
        {
            Amount = 0,
            Kind = "period-limits",
            Period = PeriodString,
            Count = 0,
            Currency = PeriodLimitAmount.Code,
            Service = "",
            Channel = LimitChannel.ToString()
        };

        /// <summary>
        /// Copied into both the enabled and the disabled command.
        /// </summary>
        public string LimitId { get; set; }
        public string PeriodString { get; set; }

        #region PropertyBag

        private Period _limitPeriod;
        private Channel _limitChannel;
        private int _periodLimitCount;
        /// <summary>
        /// Starts as a new ACurrency so the conditions and GetEnabledState can read Amount and Code
        /// before any value is assigned.
        /// </summary>
        private ACurrency _periodLimitAmount = new ACurrency();

        public Period LimitPeriod { get => _limitPeriod; set => SetProperty(ref _limitPeriod, value); }
        public Channel LimitChannel { get => _limitChannel; set => SetProperty(ref _limitChannel, value); }
        public int PeriodLimitCount { get => _periodLimitCount; set => SetProperty(ref _periodLimitCount, value); }
        public ACurrency PeriodLimitAmount { get => _periodLimitAmount; set => SetProperty(ref _periodLimitAmount, value); }

        #endregion
    }
}
