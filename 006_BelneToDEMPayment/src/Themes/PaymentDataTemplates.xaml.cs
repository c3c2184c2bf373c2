using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Themes
{
    /// <summary>
    /// The item and control templates that this part's pages look up by key; the application
    /// merges them into its resources when the theme loads.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentDataTemplates : ResourceDictionary
    {
        public PaymentDataTemplates()
        {
            InitializeComponent();
        }
    }
}
