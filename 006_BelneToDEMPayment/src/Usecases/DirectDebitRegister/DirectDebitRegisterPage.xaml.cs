/*
 * Code-behind for a XAML page derived from UsecaseContentPage, with its markup compiled at build
 * time.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.DirectDebitRegister
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DirectDebitRegisterPage : UsecaseContentPage
    {
        public DirectDebitRegisterPage()
        {
            // Builds the controls declared in the paired XAML file; without this call the page
            // stays empty.
            InitializeComponent();
        }
    }
}
