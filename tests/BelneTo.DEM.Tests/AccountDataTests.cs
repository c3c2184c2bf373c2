/*
 * Unit tests for the account-data module, run on the shared app in AppFixture. They cover the
 * account list built from session data, the screen opened to repeat a transaction, and how card
 * limits and limit groups are sorted into channel and service slots. The list test fills a
 * MemorySession with accounts, arrangements and authorizations and only then builds AccountService
 * on it, because the service reads all three from the session. The other tests build their
 * containers from inline data and check the properties derived from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BelneTo.DEM.AccountData.Services;
using BelneTo.DEM.AccountData.Usecases.CardLimits;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.ArrangementAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using Xunit;
using Account = BelneTo.Rest.AccountDataAPI.DataContracts.Models.Account;

namespace BelneTo.DEM.Tests
{
    [Collection("App")]
    public class AccountDataTests
    {
        /// <summary>
        /// Shared application fixture, supplied by xUnit to the tests of the App collection.
        /// </summary>
        private readonly AppFixture fixture;

        public AccountDataTests(AppFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public async Task AccountListLeavesOutClosedAccountsAndHiddenKinds()
        {
            var app = this.fixture.App;
            // Accounts whose arrangement kind is in this comma-separated list are hidden; account
            // 400 belongs to arrangement A4 of kind demand-deposit, so it must drop out.
            app.Config.Update(new Dictionary<string, object> { { "FactoryConfig_Not_Display_Arrangement_Kinds", "demand-deposit,credit-facility" } }, null);
            var session = new MemorySession();
            // Every account gets one available balance of 10 EUR, so the accounts differ only in
            // number, kind and status.
            Account Make(string number, string kind, string status = "active") => new Account
            {
                AccountNumber = number, Kind = kind, Currency = "EUR", Status = status,
                Balances = new List<Balance> { new Balance { BalanceKind = "available", Amount = 10, Currency = "EUR" } },
            };
            // Account 300 is closed and 400 is of a hidden kind; 200 is stored ahead of 100-1.
            await session.SetDataAsync(new List<Account>
            {
                Make("200", "term-deposit-account"), Make("100-1", "current-account"), Make("300", "current-account", "closed"), Make("400", "demand-deposit-account"),
            });
            // Links an arrangement to a single account number.
            List<ArrangementAccountInfo> For(string number) => new List<ArrangementAccountInfo> { new ArrangementAccountInfo { AccountNumber = number } };
            // Arrangement A1 names account 1001, while the account list stores it as 100-1.
            await session.SetDataAsync(new ArrangementList
            {
                Items = new List<Arrangement>
                {
                    new TermDeposit { Kind = "term-deposit", ArrangementNumber = "A2", PrimaryCurrency = "EUR", Accounts = For("200") },
                    new CurrentAccount { Kind = "current-account", ArrangementNumber = "A1", PrimaryCurrency = "EUR", Accounts = For("1001") },
                    new CurrentAccount { Kind = "current-account", ArrangementNumber = "A3", PrimaryCurrency = "EUR", Accounts = For("300") },
                    new DemandDeposit { Kind = "demand-deposit", ArrangementNumber = "A4", PrimaryCurrency = "EUR", Accounts = For("400") },
                },
            });
            // Each entry is colon-separated; 1001 is the only one whose last field is
            // credit-transfer, while the entry for 200 ends in balance-transfer-to.
            await session.SetDataAsync(new AuthorizedAccountList { Accounts = new List<string> { "1001:full:credit-transfer", "200:read:balance-transfer-to" } });
            // The service gets the MemorySession, so every session read below comes from the
            // dictionary filled above.
            var service = new AccountService(app.ResolveService<IApiClient>(), session, app.Config, app.Translation,
                app.ResolveService<IDebugService>(), app.ResolveService<IDeviceService>(), app.ResolveService<ICache>());

            var shown = new List<string>();
            // GetListAsync returns success as its result and hands the list to onData; each item
            // wraps its account in Value.
            Assert.True(await service.GetListAsync(onData: list => shown = list.Select(a => a.Value.AccountNumber).ToList()));
            // Closed 300 and hidden-kind 400 are gone, and 100-1 comes first although 200 was
            // stored first.
            Assert.Equal(new[] { "100-1", "200" }, shown);

            // With a service code only the accounts authorized for it are listed, not the cached full list.
            await service.GetListAsync(serviceCode: "credit-transfer", onData: list => shown = list.Select(a => a.Value.AccountNumber).ToList());
            // Only 100-1 is left, because the authorization of account 200 names another service.
            Assert.Equal(new[] { "100-1" }, shown);
        }

        [Fact]
        public void RepeatTransactionOpensThePaymentScreenForTheTransactionKind()
        {
            var app = this.fixture.App;
            // Two constructor arguments are null; RepeatTransaction needs neither of them for the
            // cases below.
            var service = new TransactionService(app.ResolveService<IApiClient>(), app.Config, app.Translation, new FakeSession(), null, null, app.ResolveService<ICache>());

            var transfer = new Transaction
            {
                AccountNumber = "111",
                Amount = 150,
                Currency = "EUR",
                Transfer = new Transfer { TransferKind = "credit-transfer", DebtorAccount = "111", CreditorAccount = "222", CreditorName = "Ann" },
            };
            // A transfer repeats as a standard payment: the query carries account 111, the amount
            // and the creditor account, and the out parameter carries a draft built from the
            // transfer.
            var uri = service.RepeatTransaction(new DataObject<Transaction>(transfer), out NavigationParameters param);
            Assert.Equal("StandardPaymentViewModel?AccountNumber=111&Amount=150&AccountNumberTo=222", uri.OriginalString);
            var payment = Assert.IsType<PaymentNavigationParams>(param);
            Assert.True(payment.PayFromTemplate);
            // The draft's instruction is a payment-API BalanceTransfer that holds creditor account
            // 222.
            Assert.Equal("222", ((BelneTo.Rest.PaymentAPI.DataContracts.Models.BalanceTransfer)payment.Template.Instruction).CreditorAccount);

            // An exchange repeats as the opposite operation, from the debited account, with no draft.
            var exchange = new Transaction { AccountNumber = "111", Exchange = new ExchangeOrder { Direction = "purchase", DebitedAccount = "333" } };
            // Direction purchase opens the sell screen for 333, the debited account, not for the
            // transaction's own 111.
            Assert.Equal("CurrencyExchangeSellViewModel?AccountNumber=333", service.RepeatTransaction(new DataObject<Transaction>(exchange), out param).OriginalString);
            Assert.Null(param);
            exchange.Exchange.Direction = "sell";
            // Direction sell opens the purchase screen instead.
            Assert.StartsWith("CurrencyExchangePurchaseViewModel?", service.RepeatTransaction(new DataObject<Transaction>(exchange), out param).OriginalString);
        }

        [Fact]
        public void CardLimitsFillTheChannelGroupsAndTheirCommands()
        {
            // Builds an EUR limit for one channel and period.
            Limit Make(string id, string channel, string period, decimal amount, int count) =>
                new Limit { LimitId = id, Condition = new LimitCondition { Channel = channel, Period = period, Amount = amount, Count = count, Currency = "EUR" } };
            // L1 is an ATM daily limit of 1000 with 5 uses, L2 a monthly limit whose channel is
            // any, and L3 a POS daily limit with zero amount and count.
            var limits = new List<Limit>
            {
                Make("L1", "atm", "P1D", 1000, 5),
                Make("L2", "any", "P1M", 0, 0),
                Make("L3", "pos", "P1D", 0, 0),
            };

            // The positional arguments are the limits, C1, an active flag of true, C1 again and
            // EUR; the later cases change the fourth to C2 or the flag to false.
            var card = new LimitListContainer(limits, "C1", true, "C1", "EUR");
            // There are six command slots: index 0 holds the ATM daily limit and index 2 the POS
            // daily one, L2 fills slots 1, 3 and 5, and slot 4 stays null because no limit fills
            // it.
            Assert.Equal(new[] { "L1", "L2", "L3", "L2", null, "L2" }, card.LimitCommands.Select(c => c?.LimitId));
            Assert.True(card.IsAtmEnabled && card.IsCardActive);
            // ATM has the nonzero L1, while POS and online hold only the zero-valued L3 and L2.
            Assert.False(card.IsPosEnabled || card.IsOnlineEnabled);
            // The online group stays visible even though it is disabled.
            Assert.True(card.IsOnlineVisible);

            // An edited amount, even over the one the bank set, is what the enabled command sends.
            card.AtmLimits.DailyLimits.PeriodLimitAmount.Amount = 2500;
            // The command reads the edited 2500 and keeps the count of 5, the period and the
            // channel from L1.
            var atm = card.LimitCommands[0].LimitValue;
            Assert.Equal((2500m, 5, "P1D", "atm"), (atm.Amount, atm.Count, atm.Period, atm.Channel));
            // The disabled POS command still carries the zero amount and count of L3.
            var pos = card.LimitCommands[2].LimitValue;
            Assert.Equal((0m, 0, "P1D", "pos"), (pos.Amount, pos.Count, pos.Period, pos.Channel));

            // Another holder's card is read-only; an inactive card has every group enabled.
            Assert.False(new LimitListContainer(limits, "C1", true, "C2").IsCardActive);
            // An inactive card that holds only the ATM limit reports POS as enabled but not
            // visible.
            var inactive = new LimitListContainer(limits.Take(1).ToList(), "C1", false, "C1");
            Assert.True(inactive.IsPosEnabled && !inactive.IsCardActive);
            Assert.False(inactive.IsPosVisible);
        }

        [Fact]
        public void LimitGroupSplitsDailyAndPeriodLimitsByService()
        {
            // Three conditions: a weekly payment limit in USD, and daily payment and withdrawal
            // limits in EUR.
            var group = new LimitGroupContainer(new LimitGroup
            {
                Limits = new List<LimitCondition>
                {
                    new LimitCondition { Period = "P7D", Service = "payment", Amount = 2000, Count = 40, Currency = "USD" },
                    new LimitCondition { Period = "P1D", Service = "payment", Amount = 300, Count = 10, Currency = "EUR" },
                    new LimitCondition { Period = "P1D", Service = "withdrawals", Amount = 200, Count = 3, Currency = "EUR" },
                },
            });

            // Payment conditions fill the purchase and consumption values and withdrawals fill the
            // payout ones. P1D goes to the daily slots and P7D to the period slots, so the period
            // payout values stay at zero with no weekly withdrawal limit.
            Assert.Equal((10, 3, 40, 0), (group.DailyPurchaseLimitCount, group.DailyPayoutLimitCount, group.PeriodPurchaseLimitCount, group.PeriodPayoutLimitCount));
            Assert.Equal((300m, 200m, 2000m, 0m), (group.DailyConsumptionLimitAmount.Amount, group.DailyPayoutLimitAmount.Amount, group.PeriodConsumptionLimitAmount.Amount, group.PeriodPayoutLimitAmount.Amount));
            // LimitPeriod is the day count taken from P7D.
            Assert.Equal("7", group.LimitPeriod);
            // Each currency appears once, EUR before USD although USD came first in the input,
            // followed by a trailing null.
            Assert.Equal(new[] { "EUR", "USD", null }, group.AmountCurrencyList);
        }

        /// <summary>Session data kept by type, as the session of part 005 keeps it.</summary>
        private class MemorySession : FakeSession, ISessionState
        {
            /// <summary>
            /// Keyed by the static type argument: a value stored as List&lt;Account&gt; is found
            /// only by asking for List&lt;Account&gt;, and a second store of the same type replaces
            /// the first.
            /// </summary>
            private readonly Dictionary<Type, object> data = new Dictionary<Type, object>();

            /// <summary>
            /// Both members hide those of FakeSession with new; because the class names
            /// ISessionState again in its base list, calls made through the interface map to these
            /// versions.
            /// </summary>
            public new T GetData<T>() where T : class => this.data.TryGetValue(typeof(T), out var value) ? (T)value : null;

            public new Task<bool> SetDataAsync<T>(T data) where T : class
            {
                this.data[typeof(T)] = data;
                return Task.FromResult(true);
            }
        }
    }
}
