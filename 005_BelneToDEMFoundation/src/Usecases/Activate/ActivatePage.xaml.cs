using System.CodeDom.Compiler;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Components.Templates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Activate
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActivatePage : UsecaseContentPage
    {
        public ActivatePage()
        {
            InitializeComponent();
        }

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::BelneTo.DEM.Foundation.Usecases.Activate.ActivatePage));
        }
    }
}
