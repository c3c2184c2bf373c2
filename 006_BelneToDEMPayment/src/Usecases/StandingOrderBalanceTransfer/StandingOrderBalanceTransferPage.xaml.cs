/*
 * Xamarin.Forms page that only loads its compiled XAML layout, adding nothing to its base page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.StandingOrderBalanceTransfer
{

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StandingOrderBalanceTransferPage : global::BelneTo.DEM.Core.Pages.UsecaseContentPage
	{
		public StandingOrderBalanceTransferPage()
		{
			// Without this call, the controls declared in XAML are never created.
			InitializeComponent();
		}
	}
}
