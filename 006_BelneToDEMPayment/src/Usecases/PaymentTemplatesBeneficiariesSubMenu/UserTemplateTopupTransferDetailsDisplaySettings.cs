/*
 * Builds one shared list of caption-to-property pairings for showing the details of a saved top-up
 * transfer template, handed out through Instance. The static constructor fills it once, before
 * first use, linking each translation key to a property by nameof. The entries match the standard
 * payment template settings one for one, so a change meant for both has to be made in both places.
 */
using System;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu
{
    public static class UserTemplateTopupTransferDetailsDisplaySettings
    {
        /// <summary>
        /// Written only by the static constructor; readonly prevents any later reassignment.
        /// </summary>
        private static readonly DisplaySettings<TemplateBeneficiaryCollectionData> detailsDisplaySettings;

        /// <summary>
        /// Runs once, before Instance is first read, so every reader gets the complete list.
        /// </summary>
        static UserTemplateTopupTransferDetailsDisplaySettings()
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
            // A null Amount short-circuits the whole expression to null. Otherwise the value is
            // formatted with its own currency code.
            settings.AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
            {
                CaptionTranslationKey = "payment_amount",
                PropertyName = nameof(TemplateBeneficiaryCollectionData.Amount),
                ConvertTo = x => x.Amount?.Amount.FormatCurrencyAmount(x.Amount?.Code)
            });
            // Published only after all nine pairings are in place.
            detailsDisplaySettings = settings;
        }

        /// <summary>
        /// Every read returns this one shared object, so any change a caller makes to it is seen
        /// everywhere.
        /// </summary>
        public static DisplaySettings<TemplateBeneficiaryCollectionData> Instance => detailsDisplaySettings;
    }
}
