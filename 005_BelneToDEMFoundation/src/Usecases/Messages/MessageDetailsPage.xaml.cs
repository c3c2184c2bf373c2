/*
 * Code-behind for a compiled XAML page derived from UsecaseSubPage, whose constructor only loads
 * the XAML-defined content.
 */
using BelneTo.DEM.Components.XamlExtensions;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Messages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessageDetailsPage : UsecaseSubPage
    {
        public MessageDetailsPage()
        {
            InitializeComponent();
        }
    }
}
