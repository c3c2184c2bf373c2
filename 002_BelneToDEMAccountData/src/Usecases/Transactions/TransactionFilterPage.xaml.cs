/*
 * Code-behind for a XAML-defined use-case sub-page; its constructor only builds the page from its
 * compiled XAML.
 */
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Components.Templates;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.Transactions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransactionFilterPage : UsecaseSubPage
    {
        public TransactionFilterPage()
        {
            // Named XAML elements stay null until this call creates them.
            InitializeComponent();
        }
    }
}
