#pragma warning disable RCS1036
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.InstantPaymentScan
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InstantPaymentScanPage : UsecaseContentPage
    {
        /// <summary>
        /// Code-behind only loads the XAML; the payment form's behaviour lives outside this class.
        /// </summary>
        public InstantPaymentScanPage()
        {
            // Builds the controls declared in the XAML, which is compiled ahead of time here.
            this.InitializeComponent();
        }
    }
}
