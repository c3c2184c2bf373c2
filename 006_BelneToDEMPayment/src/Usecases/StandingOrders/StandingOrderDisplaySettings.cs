/*
 * Builds the display settings that describe how a standing order's fields are shown. The
 * constructor registers the main field entries through AddOnBeging, and the first GetSettings call
 * appends the OrderNumber entry through AddOnEnd. The same DisplaySettings instance is returned on
 * every call. Subclasses can reshape the entries by overriding either hook. The flags make sure
 * each hook runs only once per instance.
 */
using System;
using BelneTo.DEM.Components.Converters;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Usecases.StandingOrders
{
    public class StandingOrderDisplaySettings : IDisplaySettingsProvider<StandingOrder>, IStandingOrderDisplaySettings, IApplicationService
    {
        /// <summary>
        /// Shared settings object that both hooks write into. GetSettings hands out this same
        /// instance, so changes a caller makes to it are seen by later callers.
        /// </summary>
        protected readonly DisplaySettings<StandingOrder> detailsDisplaySettings;
        /// <summary>
        /// Set once AddOnEnd has run, so repeated GetSettings calls do not append the end entries
        /// again.
        /// </summary>
        protected bool isAddedEnd = false;
        protected bool isAddedBegin = false;

        public StandingOrderDisplaySettings(string name)
        {
            Name = name;
            detailsDisplaySettings = new DisplaySettings<StandingOrder>();

            // AddOnBeging is virtual and is called from the base constructor. A derived override
            // therefore runs before the derived constructor body, and fields that body would
            // assign are still at their defaults.
            if (!isAddedBegin)
            {
                AddOnBeging();
                isAddedBegin = true;
            }
        }

        public string Name { get; protected set; }

        /// <summary>
        /// The end entries are added on the first call, not at construction. Anything a subclass
        /// adds between construction and that first call lands before OrderNumber.
        /// </summary>
        public virtual DisplaySettings<StandingOrder> GetSettings()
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
            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "Nickname"
            });

            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "Status",
                DisplayPattern = "TranslateValue"
            });

            // When InstructionDetails is null, the kind falls back to Global.GetUnknowValue(). A
            // non-null kind is passed on for translation.
            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "InstructionDetailsKind",
                DisplayPattern = "TranslateValue",
                ConvertTo = (x) => x.InstructionDetails?.Kind ?? Global.GetUnknowValue()
            });

            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "StandingOrderType",
                DisplayPattern = "TranslateValue"
            });

            // Date fields are formatted by DateToStringConverter through ValueConverter rather
            // than a ConvertTo lambda.
            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "ActiveFrom",
                ValueConverter = new DateToStringConverter()
            });

            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "ActiveUntil",
                ValueConverter = new DateToStringConverter()
            });

            // Period is first mapped with ToPeriodValue, and the result is then translated.
            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "Period",
                DisplayPattern = "TranslateValue",
                ConvertTo = (x) => x.Period.ToPeriodValue()
            });

            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "ExecutionOption",
                DisplayPattern = "TranslateValue"
            });

            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "FirstExecution",
                ValueConverter = new DateToStringConverter()
            });

            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "NextExecution",
                ValueConverter = new DateToStringConverter()
            });

            // This and the following transfer fields read from InstructionDetails only when it is
            // a BalanceTransfer. For example, null details or details of another type make the
            // cast yield null, so the entry shows Global.GetUnknowValue().
            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "CreditorAccount",
                ConvertTo = (x) => (x.InstructionDetails as Rest.PaymentAPI.DataContracts.Models.BalanceTransfer)?.CreditorAccount ?? Global.GetUnknowValue()
            });

            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "DebtorAccount",
                ConvertTo = (x) => (x.InstructionDetails as Rest.PaymentAPI.DataContracts.Models.BalanceTransfer)?.DebtorAccount ?? Global.GetUnknowValue()
            });

            // If the cast yields null, the ?. operator skips the FormatAmount call and the unknown
            // value is used.
            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "InstructedAmount",
                ConvertTo = (x) => (x.InstructionDetails as Rest.PaymentAPI.DataContracts.Models.BalanceTransfer)?.InstructedAmount.FormatAmount() ?? Global.GetUnknowValue()
            });

            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "TransferReference",
                ConvertTo = (x) => (x.InstructionDetails as Rest.PaymentAPI.DataContracts.Models.BalanceTransfer)?.TransferReference ?? Global.GetUnknowValue()
            });

            this.detailsDisplaySettings.AddOrUpdate(new DisplayParametar<StandingOrder>
            {
                PropertyName = "PaymentDetails",
                ConvertTo = (x) => (x.InstructionDetails as Rest.PaymentAPI.DataContracts.Models.BalanceTransfer)?.PaymentDetails ?? Global.GetUnknowValue()
            });
        }

        protected virtual void AddOnEnd()
        {
            // This overload registers the entry by property name alone, with no pattern or
            // converter.
            detailsDisplaySettings.AddOrUpdate("OrderNumber");
        }
    }
}
