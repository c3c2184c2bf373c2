using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.P2PPayment
{
    /// <summary>
    /// The device contacts to pick the person-to-person beneficiary from.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class P2PPaymentContactsPage : UsecaseSubPage
    {
        public P2PPaymentContactsPage()
        {
            InitializeComponent();
        }
    }
}
