/*
 * Builds the list of transaction properties shown on the details page for each transaction type
 * name. The base class adds Status, BookDate and Amount from its constructor through the virtual
 * AddOnBeging. Each subclass constructor then adds its own entries, and the first GetSettings call
 * adds ValueDate, Source, TransactionKind and TransactionId through AddOnEnd. Subclasses change
 * the list by overriding these two hooks or by setting isAddedEnd before GetSettings runs.
 */
using System;
using BelneTo.DEM.Components.Converters;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

namespace BelneTo.DEM.AccountData.Usecases.Transactions
{
    /// <summary>
    /// Card keeps the default begin and end entries and adds FeeAmount with the Amount pattern.
    /// </summary>
    public class TransactionCardDisplaySettings : TransactionDisplaySettings, ITransactionDisplaySettings
    {

        public TransactionCardDisplaySettings() : base("Card")
        {
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(CardTransaction.FeeAmount),
                DisplayPattern = "Amount"
            });
        }
    }

    /// <summary>
    /// Transfer empties both hooks, so its list holds only the entries added in its own
    /// constructor.
    /// </summary>
    public class TransactionTransferDisplaySettings : TransactionDisplaySettings, ITransactionDisplaySettings
    {
        public TransactionTransferDisplaySettings() : base("Transfer")
        {
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(Transfer.DebtorName),
                CaptionTranslationKey = "accountdata_debtorname"
            });

            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(Transfer.CreditorName),
                CaptionTranslationKey = "accountdata_creditorname"
            });

            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(Transfer.CreditorAccount),
                CaptionTranslationKey = "accountdata_creditoraccount"
            });

            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(Transfer.DebtorReference),
                CaptionTranslationKey = "accountdata_debtorreference"
            });

            // Added here because the emptied AddOnBeging no longer supplies Amount.
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(Transaction.Amount),
                DisplayPattern = "Amount",
                ConvertTo = x => x.Amount.FormatCurrencyAmount(x.Currency)
            });


            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(Transfer.Purpose),
                CaptionTranslationKey = "accountdata_purpose"
            });

            // ValueDate is added here because the emptied AddOnEnd no longer adds it.
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(Transaction.ValueDate),
                ValueConverter = new DateToStringConverter()
            });
        }

        protected override void AddOnBeging()
        {
        }

        protected override void AddOnEnd()
        {
        }
    }


    public class TransactionExchangeDisplaySettings : TransactionDisplaySettings, ITransactionDisplaySettings
    {
        public TransactionExchangeDisplaySettings() : base("Exchange")
        {
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(ExchangeOrder.StatusDate),
                DisplayPattern = "Date"
            });
            // Makes GetSettings skip AddOnEnd, which leaves Status, BookDate, Amount and
            // StatusDate.
            isAddedEnd = true;
        }
    }

    public class TransactionDisplaySettings : IDisplaySettingsProvider<Transaction>
    {
        /// <summary>
        /// GetSettings returns this same instance on every call, so a change made by one caller is
        /// seen by all later callers, including the provider's cache.
        /// </summary>
        protected readonly DisplaySettings<Transaction> detailsDisplaySettings;
        protected bool isAddedEnd = false;
        protected bool isAddedBegin = false;
        public TransactionDisplaySettings(string name)
        {
            Name = name;
            detailsDisplaySettings = new DisplaySettings<Transaction>();
            // isAddedBegin is still false at this point, so AddOnBeging always runs; because it is
            // virtual, a subclass override runs before that subclass's constructor body has run.
            if (!isAddedBegin)
            {
                AddOnBeging();
                isAddedBegin = true;
            }
        }

        public string Name { get; protected set; }

        public virtual DisplaySettings<Transaction> GetSettings()
        {
            // Only the first call adds the end entries; later calls return the list as it is.
            if (!isAddedEnd)
            {
                AddOnEnd();
                isAddedEnd = true;
            }
            return detailsDisplaySettings;
        }


        protected virtual void AddOnBeging()
        {
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(Transaction.Status),
                DisplayPattern = "TranslateValue"
            });

            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(Transaction.BookDate),
                ValueConverter = new DateToStringConverter()
            });

            // Amount is formatted through FormatCurrencyAmount with the transaction's own
            // Currency.
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(Transaction.Amount),
                DisplayPattern = "Amount",
                ConvertTo = x => x.Amount.FormatCurrencyAmount(x.Currency)
            });
        }

        protected virtual void AddOnEnd()
        {
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(Transaction.ValueDate),
                ValueConverter = new DateToStringConverter()
            });

            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(Transaction.Source),
                DisplayPattern = "TranslateValue"
            });

            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<Transaction>
            {
                PropertyName = nameof(Transaction.TransactionKind),
                DisplayPattern = "TranslateValue"
            });

            // Overload that takes only a property name, with no pattern or converter.
            detailsDisplaySettings.AddOrUpdate(nameof(Transaction.TransactionId));
        }
    }
}
