/*
 * Lists what a saved internal transfer template shows: its name, the creditor and debtor accounts,
 * and the amount formatted with its currency. A static constructor builds the DisplaySettings once
 * through chained AddOrUpdate calls, and Instance returns it.
 */
using System;
using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu
{
    public static class UserTemplateInternalTransferDetailsDisplaySettings
    {
        private static readonly DisplaySettings<TemplateBeneficiaryCollectionData> detailsDisplaySettings;

        static UserTemplateInternalTransferDetailsDisplaySettings()
        {
            // Unlike the cross-border list, there are no names, banks or purpose rows here, only
            // the two accounts. The amount converter returns null when Amount is null, because the
            // ?. chain stops before FormatCurrencyAmount is called. Otherwise it passes
            // Amount.Code as the currency.
            detailsDisplaySettings = new DisplaySettings<TemplateBeneficiaryCollectionData>()
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_template_name",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.Name),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_creditor_account",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.CreditorAccount),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_debtor_account",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.DebtorAccount),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_amount",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.Amount),
                    ConvertTo = x => x.Amount?.Amount.FormatCurrencyAmount(x.Amount?.Code)
                });
        }

        public static DisplaySettings<TemplateBeneficiaryCollectionData> Instance => detailsDisplaySettings;
    }
}
