/*
 * Code-behind for a XAML-compiled Xamarin.Forms view; its constructor only loads the markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateModifyBeneficiary
    {
        public CreateModifyBeneficiary()
        {
            // Builds the XAML content; named elements stay null until this call returns.
            InitializeComponent();
        }
    }
}
