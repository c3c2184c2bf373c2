/*
 * Builds one shared list of caption-to-property pairings for showing the details of a saved
 * payment template, held in a static field and handed out through Instance. The static constructor
 * runs once, before Instance is first read, and creates each pairing with a translation key and a
 * property name taken by nameof, so renaming a property keeps the link. Only the amount pairing
 * supplies its own conversion, turning the amount and currency code into a formatted string.
 */
using System;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu
{
    public static class UserTemplateStandardPaymentDetailsDisplaySettings
    {
        /// <summary>
        /// Set only once, in the static constructor, and never reassigned afterwards; readonly
        /// enforces this.
        /// </summary>
        private static readonly DisplaySettings<TemplateBeneficiaryCollectionData> detailsDisplaySettings;

        /// <summary>
        /// The runtime runs this once per application domain, before Instance is first used, so
        /// every caller sees the same fully built settings.
        /// </summary>
        static UserTemplateStandardPaymentDetailsDisplaySettings()
        {
            var settings = new DisplaySettings<TemplateBeneficiaryCollectionData>();
            settings.AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
            {
                CaptionTranslationKey = "payment_template_name",
                PropertyName = nameof(TemplateBeneficiaryCollectionData.Name)
            });
            settings.AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
            {
                CaptionTranslationKey = "payment_creditor_name",
                PropertyName = nameof(TemplateBeneficiaryCollectionData.CreditorName)
            });
            settings.AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
            {
                CaptionTranslationKey = "payment_creditor_account",
                PropertyName = nameof(TemplateBeneficiaryCollectionData.CreditorAccount)
            });
            settings.AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
            {
                CaptionTranslationKey = "payment_debtor_name",
                PropertyName = nameof(TemplateBeneficiaryCollectionData.DebtorName)
            });
            settings.AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
            {
                CaptionTranslationKey = "payment_reference_and_model",
                PropertyName = nameof(TemplateBeneficiaryCollectionData.DebtorReferenceAndModel)
            });
            settings.AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
            {
                CaptionTranslationKey = "payment_debtor_account",
                PropertyName = nameof(TemplateBeneficiaryCollectionData.DebtorAccount)
            });
            settings.AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
            {
                CaptionTranslationKey = "payment_payment_purpose",
                PropertyName = nameof(TemplateBeneficiaryCollectionData.PaymentDescription)
            });
            settings.AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
            {
                CaptionTranslationKey = "payment_payment_code",
                PropertyName = nameof(TemplateBeneficiaryCollectionData.PurposeCode)
            });
            // If x.Amount is null, the null-conditional chain stops and ConvertTo yields null
            // without calling FormatCurrencyAmount. Otherwise the numeric amount is formatted
            // together with the same object's currency code.
            settings.AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
            {
                CaptionTranslationKey = "payment_amount",
                PropertyName = nameof(TemplateBeneficiaryCollectionData.Amount),
                ConvertTo = x => x.Amount?.Amount.FormatCurrencyAmount(x.Amount?.Code)
            });
            // Assigned only after every pairing has been added, so the field never holds a partly
            // filled list.
            detailsDisplaySettings = settings;
        }

        /// <summary>
        /// Returns the same object on every read, so anything a caller changes on it, for example
        /// through AddOrUpdate, is seen by every other caller.
        /// </summary>
        public static DisplaySettings<TemplateBeneficiaryCollectionData> Instance => detailsDisplaySettings;
    }
}
