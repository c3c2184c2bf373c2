/*
 * Code-behind for a XAML-defined use case sub page, whose constructor only loads the compiled XAML
 * layout.
 */
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.DirectDebitRegister
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IssuerDetails : UsecaseSubPage
    {
        public IssuerDetails()
        {
            // Builds the controls declared in the XAML, so named elements are unset until this
            // runs.
            InitializeComponent();
        }
    }
}
