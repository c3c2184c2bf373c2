/*
 * Navigation parameters for a payment screen that hold one mode at a time. Each of the four setup
 * methods sets all three flags together, so PayFromTemplate and PayFromBeneficiary are never both
 * true. The flags have protected setters and start false.
 */
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Core.Models
{
    public class PaymentNavigationParams : NavigationParameters
    {

        public PaymentNavigationParams() : base()
        {
        }

        public bool PayFromTemplate { get; protected set; } = false;
        public bool PayFromBeneficiary { get; protected set; } = false;
        public bool IsTemplate { get; protected set; } = false;
        public Draft Template { get; set; }

        public Beneficiary BeneficiaryInstance { get; set; }

        public void PaymentNavigationParamsCreateNewTemplate() {
            Template = null;
            IsTemplate = true;
            PayFromTemplate = false;
            PayFromBeneficiary = false;
        }
        public void PaymentNavigationParamsModyfyTemplate(Draft draft)
        {
            Template = draft;
            IsTemplate = true;
            PayFromTemplate = false;
            PayFromBeneficiary = false;
        }
        /// <summary>
        /// With payFromTemplate true it pays from the draft and IsTemplate is false; with false it
        /// opens the draft as a template, as ModyfyTemplate does.
        /// </summary>
        public void PaymentNavigationParamsWithTemplate(Draft draft, bool payFromTemplate)
        {
            Template = draft;
            IsTemplate = !payFromTemplate;
            PayFromTemplate = payFromTemplate;
            PayFromBeneficiary = false;
        }

        /// <summary>
        /// Template is not cleared here, nor is BeneficiaryInstance cleared by the template
        /// methods, so an earlier reference stays on the object.
        /// </summary>
        public void PaymentNavigationParamsWithBeneficiary(Beneficiary beneficiary)
        {
            BeneficiaryInstance = beneficiary;
            IsTemplate = false;
            PayFromTemplate = false;
            PayFromBeneficiary = true;
        }
    }
}
