/*
 * Code-behind for a usecase page whose layout is declared in XAML compiled at build time; the
 * constructor only loads it.
 */
using BelneTo.DEM.Components.XamlExtensions;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.StandingOrderCreditTransfer
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StandingOrderCreditTransferPage : UsecaseContentPage
	{
		public StandingOrderCreditTransferPage()
		{
			// Without this call the page shows none of its XAML controls.
			InitializeComponent();
		}
	}
}
