/*
 * Carries the transfer kind that the template or beneficiary picker reads when it is initialized.
 */
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Payment.Usecases.ChooseTemplateOrBeneficiary
{
    public class ChooseTemplateOrBeneficiaryNavigationParams: NavigationParameters
    {
        public string Kind { get; set; }

        public ChooseTemplateOrBeneficiaryNavigationParams(string kind)
        {
            Kind = kind;
        }
    }
}
