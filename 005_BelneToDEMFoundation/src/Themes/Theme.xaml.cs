using BelneTo.DEM.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Themes
{
    /// <summary>
    /// The application's resources: colours, spacing, images, converters, styles and item
    /// templates that the pages look up by key.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Theme : ResourceDictionary, ITheme
    {
        public Theme()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The theme whose colours are applied; ThemeManager sets it.
        /// </summary>
        public string Name { get; set; } = "light";
    }
}
