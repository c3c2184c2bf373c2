/*
 * Defines which fields of an exchange order are shown and how each is formatted. Construction adds
 * the leading entries: the dates, status, currency amounts, rate and accounts. The first
 * GetSettings call then adds the trailing OrderId entries, and every call returns the same
 * settings object. Subclasses can override either hook to change the entries. The details provider
 * falls back to an instance named "Default".
 */
using System;
using BelneTo.DEM.Components.Converters;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Usecases.CurrencyExchangeOrders
{
    public class CurrencyExchangeOrdersDisplaySettings
        : IDisplaySettingsProvider<ExchangeOrder>, IExchangeOrderDisplaySettings, IApplicationService
    {
        protected readonly DisplaySettings<ExchangeOrder> detailsDisplaySettings;
        /// <summary>
        /// These flags keep each hook to a single run per instance.
        /// </summary>
        protected bool isAddedEnd = false;
        protected bool isAddedBegin = false;

        public CurrencyExchangeOrdersDisplaySettings(string name)
        {
            Name = name;
            detailsDisplaySettings = new DisplaySettings<ExchangeOrder>();

            // This is a virtual call from the constructor. A subclass override runs before that
            // subclass's own constructor body has set any of its fields.
            if (!isAddedBegin)
            {
                AddOnBeging();
                isAddedBegin = true;
            }
        }

        public string Name { get; protected set; }

        /// <summary>
        /// AddOnEnd runs only on the first call, after any changes made since construction. Later
        /// calls return the object as it stands.
        /// </summary>
        public virtual DisplaySettings<ExchangeOrder> GetSettings()
        {
            if (!isAddedEnd)
            {
                AddOnEnd();
                isAddedEnd = true;
            }

            return detailsDisplaySettings;
        }

        protected virtual void AddOnBeging()
        {
            // The date entries use DateToStringConverter. The amount and rate entries below
            // instead use ConvertTo delegates that call FormatAmount on the order's property.
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<ExchangeOrder>
            {
                PropertyName = "StatusDate",
                ValueConverter = new DateToStringConverter()
            });
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<ExchangeOrder>
            {
                PropertyName = "Status",
                DisplayPattern = "TranslateValue"
            });
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<ExchangeOrder>
            {
                PropertyName = "FromCurrency",
                ConvertTo = x => x.FromCurrency.FormatAmount()
            });
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<ExchangeOrder>
            {
                PropertyName = "Rate",
                ConvertTo = x => x.Rate.FormatAmount()
            });
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<ExchangeOrder>
            {
                PropertyName = "ToCurrency",
                ConvertTo = x => x.ToCurrency.FormatAmount()
            });
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<ExchangeOrder>
            {
                PropertyName = "ValueDate",
                ValueConverter = new DateToStringConverter()
            });

            // The account entries set only a property name, so every other setting keeps
            // DisplayParametar's defaults.
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<ExchangeOrder>
            {
                PropertyName = "DebitedAccount",
            });
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<ExchangeOrder>
            {
                PropertyName = "CreditedAccount",
            });


        }

        protected virtual void AddOnEnd()
        {
            // Both calls target OrderId, and the second one supplies the TransactionId caption
            // key.
            detailsDisplaySettings.AddOrUpdate("OrderId");
            detailsDisplaySettings.AddOrUpdate(new DisplayParametar<ExchangeOrder>
            {
                PropertyName = "OrderId",
                CaptionTranslationKey = "TransactionId"
            });
        }

    }
}
