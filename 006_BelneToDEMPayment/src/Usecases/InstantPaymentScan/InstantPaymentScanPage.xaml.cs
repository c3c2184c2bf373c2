#pragma warning disable RCS1036
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.InstantPaymentScan
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InstantPaymentScanPage : UsecaseContentPage
    {
        /// <summary>
        /// Code-behind only builds the page; the payment form's behaviour lives outside this class.
        /// </summary>
        public InstantPaymentScanPage()
        {
            // Builds the controls in code (InstantPaymentScanPage.Layout.cs); the page has no XAML.
            this.InitializeComponent();
        }
    }
}
