using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.DirectDebit
{
    /// <summary>
    /// The list of direct debit subscriptions or bills, with their filter and register actions.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DirectDebitPage : UsecaseContentPage
    {
        public DirectDebitPage()
        {
            InitializeComponent();
        }
    }
}
