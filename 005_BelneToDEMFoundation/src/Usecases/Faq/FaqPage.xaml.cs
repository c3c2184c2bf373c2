/*
 * Page with only a constructor, which builds the view from its compiled XAML markup through
 * InitializeComponent.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Faq
{  
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FaqPage : UsecaseContentPage
    {
		#region Construction

		public FaqPage()
		{
			InitializeComponent();
		}
		#endregion Construction			
    }
}
