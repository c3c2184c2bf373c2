/*
 * Describes how a saved cross-border transfer template is laid out for display. Its fourteen
 * caption and property pairs start with the template name and the creditor's name, account, bank,
 * bank address and SWIFT code. The debtor's name, reference, account, bank and bank address
 * follow, then the purpose, purpose code and a formatted amount. The static constructor builds
 * this once into a readonly field, chaining AddOrUpdate so each call returns the settings the next
 * call extends. Instance hands that value to callers. Every row reads from
 * TemplateBeneficiaryCollectionData, the same type the beneficiary lists use.
 */
using System;
using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu
{
    /// <summary>
    /// Has no instances; the only public member is Instance.
    /// </summary>
    public static class UserTemplateCrossBorderTransferDetailsDisplaySettings
    {
        /// <summary>
        /// Written once in the static constructor and never reassigned afterwards, as readonly
        /// enforces.
        /// </summary>
        private static readonly DisplaySettings<TemplateBeneficiaryCollectionData> detailsDisplaySettings;

        /// <summary>
        /// Runs once, before Instance is first read. If any initializer or AddOrUpdate call throws
        /// here, the type fails to initialize. Every later read of Instance then raises
        /// TypeInitializationException instead of returning a partial list. TransferReference is
        /// shown under the payment_reference_and_model caption, so the caption and the property
        /// name differ for that row. For the amount row, an Amount of 1250.5 with Code "EUR" makes
        /// the converter return 1250.5.FormatCurrencyAmount("EUR"); the text itself comes from that
        /// extension method.
        /// </summary>
        static UserTemplateCrossBorderTransferDetailsDisplaySettings()
        {
            // Entries go creditor side first, then debtor side, then purpose, purpose code and
            // amount. One pair shares a caption key: "core_address" labels both bank addresses.
            // The caption alone therefore does not tell those rows apart. Only the amount has a
            // ConvertTo. It formats the numeric amount with its currency code. When Amount is
            // null, the null-conditional chain stops and the converter yields null instead of
            // throwing.
            detailsDisplaySettings = new DisplaySettings<TemplateBeneficiaryCollectionData>()
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_template_name",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.Name),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_creditor_name",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.CreditorName),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_creditor_account",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.CreditorAccount),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_creditor_bank",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.CreditorBank),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "core_address",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.CreditorBankAddress),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_swift",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.CreditorBankSwiftCode),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_debtor_name",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.DebtorName),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_reference_and_model",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.TransferReference),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_debtor_account",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.DebtorAccount),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_debtor_bank",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.DebtorBank),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "core_address",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.DebtorBankAddress),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_payment_purpose",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.PaymentDescription),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_payment_code",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.PurposeCode),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_amount",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.Amount),
                    ConvertTo = x => x.Amount?.Amount.FormatCurrencyAmount(x.Amount?.Code)
                });
        }

        /// <summary>
        /// Returns the value stored by the static constructor, so each read yields the same
        /// fourteen-row list.
        /// </summary>
        public static DisplaySettings<TemplateBeneficiaryCollectionData> Instance => detailsDisplaySettings;
    }
}
