/*
 * Code-behind for a page whose XAML is compiled at build time and loaded on construction.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentTemplates : UsecaseContentPage
    {
        public PaymentTemplates()
        {
            // Without this call, the page's XAML content is never built.
            InitializeComponent();
        }
    }
}
