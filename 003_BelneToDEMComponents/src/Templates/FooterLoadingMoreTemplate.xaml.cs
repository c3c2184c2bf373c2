/*
 * A Grid whose whole content is defined in its compiled XAML and built by InitializeComponent in
 * the constructor.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FooterLoadingMoreTemplate : Grid
    {
        public FooterLoadingMoreTemplate()
        {
            InitializeComponent();
        }

    }
}
