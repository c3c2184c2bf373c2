/*
 * Sets out the rows for a saved person-to-person transfer template: the name, the debtor's name
 * and account, the creditor's name and identifier, a formatted amount, the transfer type and a
 * message. Its static constructor builds one DisplaySettings through chained AddOrUpdate calls
 * into a readonly field, which Instance returns on each read.
 */
using System;
using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu
{
    public static class UserTemplateP2PDetailsDisplaySettings
    {
        private static readonly DisplaySettings<TemplateBeneficiaryCollectionData> detailsDisplaySettings;

        /// <summary>
        /// Runs once, before Instance is first used. In the amount row a null Amount makes the
        /// converter return null. An Amount of 40 with Code "EUR" returns whatever
        /// 40.FormatCurrencyAmount("EUR") yields.
        /// </summary>
        static UserTemplateP2PDetailsDisplaySettings()
        {
            // The debtor pair comes before the creditor pair, the reverse of the cross-border
            // list. CreditorAccount is captioned with payment_creditor_identifier rather than an
            // account key, so the same property is labelled differently here than in the other
            // template lists.
            detailsDisplaySettings = new DisplaySettings<TemplateBeneficiaryCollectionData>()
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_template_name",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.Name),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_debtor_name",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.DebtorName),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_debtor_account",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.DebtorAccount),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_creditor_name",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.CreditorName),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_creditor_identifier",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.CreditorAccount),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_amount",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.Amount),
                    ConvertTo = x => x.Amount?.Amount.FormatCurrencyAmount(x.Amount?.Code)
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "payment_p2p_transfer_type",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.P2pKind),
                })
                .AddOrUpdate(new DisplayParametar<TemplateBeneficiaryCollectionData>
                {
                    CaptionTranslationKey = "core_message",
                    PropertyName = nameof(TemplateBeneficiaryCollectionData.Message),
                });
        }

        /// <summary>
        /// The first access runs the static constructor. P2pKind and Message have no converter,
        /// unlike Amount.
        /// </summary>
        public static DisplaySettings<TemplateBeneficiaryCollectionData> Instance => detailsDisplaySettings;
    }
}
