using BelneTo.DEM.Components.Templates;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Empty
{

    /// <summary>
    /// Empty page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmptyPage : UsecaseContentPage
    {
        /// <summary>
        ///  Initializes a new instance of the <see cref="EmptyPage"/> class.
        /// </summary>
        public EmptyPage()
        {
            // Builds the XAML tree, which is compiled ahead of time because of the XamlCompilation
            // attribute.
            InitializeComponent();
        }
    }
}
