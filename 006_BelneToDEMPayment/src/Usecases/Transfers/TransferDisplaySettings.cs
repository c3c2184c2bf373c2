/*
 * Base for the per-kind transfer display settings; it owns the list of detail rows and fills it in
 * three stages. The base constructor adds the shared head rows, and each subclass constructor then
 * adds its own rows. The first GetSettings call appends the shared tail rows once, so the
 * kind-specific rows sit between the two shared groups.
 */
using Xamarin.Forms;

using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;

using BelneTo.DEM.Components.Converters;


namespace BelneTo.DEM.Payment.Usecases.Transfers
{
    public class TransferDisplaySettings : IDisplaySettingsProvider<Transfer>, IApplicationService
    {
        /// <summary>
        /// Shared with subclasses, which add their rows to it from their constructors.
        /// </summary>
        protected readonly DisplaySettings<Transfer> detailsDisplaySettings;

        protected bool isAddedEnd = false;
        protected bool isAddedBegin = false;

        public TransferDisplaySettings(string name)
        {
            Name = name;
            detailsDisplaySettings = new DisplaySettings<Transfer>();
            // AddOnBeging is virtual but runs here, before any subclass constructor body, so an
            // override cannot rely on state the subclass sets in its constructor.
            if (!isAddedBegin)
            {
                AddOnBeging();
                isAddedBegin = true;
            }
        }

        public string Name { get; protected set; }

        public virtual DisplaySettings<Transfer> GetSettings()
        {
            // The isAddedEnd guard makes later calls return the same instance without appending
            // the tail rows again.
            if (!isAddedEnd)
            {
                AddOnEnd();
                isAddedEnd = true;
            }

            return detailsDisplaySettings;
        }

        protected virtual void AddOnBeging()
        {
            detailsDisplaySettings.AddOrUpdate(
          new DisplayParametar<Transfer>
          {
              PropertyName = nameof(Transfer.TransferKind),
              CaptionTranslationKey = "payment_transfer_type",
              DisplayPattern = "TranslateValue"
          });

            detailsDisplaySettings.AddOrUpdate(
               new DisplayParametar<Transfer>
               {
                   PropertyName = nameof(Transfer.Status),
                   DisplayPattern = "TranslateValue"
               });

            detailsDisplaySettings.AddOrUpdate(
              new DisplayParametar<Transfer>
              {
                  PropertyName = nameof(Transfer.StatusDate),
                  ValueConverter = new DateToStringConverter()
              });

            detailsDisplaySettings.AddOrUpdate(
             new DisplayParametar<Transfer>
             {
                 PropertyName = nameof(Transfer.Direction),
                 DisplayPattern = "TranslateValue"
             });
        }

        protected virtual void AddOnEnd()
        {
            detailsDisplaySettings.AddOrUpdate(
             new DisplayParametar<Transfer>
             {
                 PropertyName = nameof(Transfer.Originated),
                 ValueConverter = new DateToStringConverter()
             });

            detailsDisplaySettings.AddOrUpdate(
              new DisplayParametar<Transfer>
              {
                  PropertyName = "Source",
                  DisplayPattern = "TranslateValue"
              });

            // Added by property name alone, with no pattern or converter.
            detailsDisplaySettings.AddOrUpdate(nameof(Transfer.TransferId));
        }
    }
}
