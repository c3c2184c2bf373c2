/*
 * Code-behind for a Xamarin.Forms view whose layout comes wholly from its XAML, compiled at build
 * time.
 */
namespace BelneTo.DEM.Payment.Components
{
    using BelneTo.DEM.Components.XamlExtensions;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentTemplateBeneficiaryActionsTemplate : ContentView
    {
        public PaymentTemplateBeneficiaryActionsTemplate()
        {
            // Without this call the children declared in XAML are never created.
            this.InitializeComponent();
        }
    }
}
