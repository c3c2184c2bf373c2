/*
 * Code-behind for a compiled XAML page derived from UsecaseContentPage, whose constructor just
 * builds its layout.
 */
using BelneTo.DEM.Core.Pages;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TemplateBeneficiaryDetailPage : UsecaseContentPage
	{

		public TemplateBeneficiaryDetailPage ()
		{
			// Builds the controls declared in the page's XAML; without this call the page shows
			// nothing.
			InitializeComponent ();
		}
	}
}
