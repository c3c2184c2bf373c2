/*
 * Builds, once, the list of caption-key and property pairs used to show a beneficiary saved with a
 * bank template, and exposes it through Instance. The static constructor chains AddOrUpdate calls
 * on a new DisplaySettings. Each call hands back the settings for the next call, and the result is
 * stored in a readonly field. Six rows are defined: the name, three address parts, the account and
 * other identifiers.
 */
using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu
{
    public static class BankTemplateBeneficiaryDetailsDisplaySettings
    {
        private static readonly DisplaySettings<TemplateBeneficiaryCollectionData> detailsDisplaySettings;

        static BankTemplateBeneficiaryDetailsDisplaySettings()
        {
            // No entry sets ConvertTo, unlike the template lists that have an amount row. nameof
            // keeps each PropertyName in step with a property rename at compile time, but the
            // caption keys are plain strings that nothing here checks.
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
                    CaptionTranslationKey = "payment_other_identifiers",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.BeneficiaryOtherIdentifiers),
                });
        }

        /// <summary>
        /// The first read of Instance runs the static constructor, so the field is set before it is
        /// returned; every later read gives back that same stored value.
        /// </summary>
        public static DisplaySettings<TemplateBeneficiaryCollectionData> Instance => detailsDisplaySettings;
    }
}
