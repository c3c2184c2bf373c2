/*
 * Code-behind for a XAML-compiled page derived from UsecaseSubPage, whose only behaviour is
 * building the view declared in its XAML.
 */
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Messages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewMessagePage : UsecaseSubPage
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public NewMessagePage()
        {
            // Builds the controls declared in the page's XAML; without this call the page would
            // have no content.
            InitializeComponent();
        }
        
    }
}
