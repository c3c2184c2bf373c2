/*
 * Code-behind for a page whose markup is compiled at build time, because of the XamlCompilation
 * attribute.
 */
namespace BelneTo.DEM.Payment.Usecases.ChooseTemplateOrBeneficiary
{
    [global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ChooseTemplateOrBeneficiaryPage : global::BelneTo.DEM.Core.Pages.UsecaseContentPage
    {
        /// <summary>
        /// InitializeComponent, generated from the markup, builds the page's controls.
        /// </summary>
        public ChooseTemplateOrBeneficiaryPage() => this.InitializeComponent();
    }
}
