/*
 * Defines the fields shown for a beneficiary under the user's own templates: the name, three
 * address parts, the account, e-mail and phone. A static constructor fills a readonly
 * DisplaySettings through chained AddOrUpdate calls, and Instance returns that stored value to
 * callers.
 */
using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu
{
    public static class MyTemplateBeneficiaryDetailsDisplaySettings
    {
        /// <summary>
        /// Assigned only in the static constructor; readonly blocks any later reassignment, so
        /// every caller of Instance sees the list built there.
        /// </summary>
        private static readonly DisplaySettings<TemplateBeneficiaryCollectionData> detailsDisplaySettings;

        static MyTemplateBeneficiaryDetailsDisplaySettings()
        {
            // The first five entries match the bank beneficiary list key for key. The last two
            // replace that list's other-identifiers row with contact details, so a change common
            // to both lists has to be made in each file.
            detailsDisplaySettings = new DisplaySettings<TemplateBeneficiaryCollectionData>()
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_beneficiary_name",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.Name),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "core_address_line",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.BeneficiaryAddressLine),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "core_address_locality",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.BeneficiaryAddressLocality),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "core_address_country",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.BeneficiaryAddressCountry),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "core_account_number",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.Account),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "core_email_address",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.BeneficiaryMail),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "core_phone_number",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.BeneficiaryPhone),
                });
        }

        /// <summary>
        /// Reading this property before any other static member runs the static constructor exactly
        /// once, under the runtime's type initialization rules.
        /// </summary>
        public static DisplaySettings<TemplateBeneficiaryCollectionData> Instance => detailsDisplaySettings;
    }
}
