/*
 * Code-behind for a compiled XAML page that extends UsecaseContentPage and adds no behavior of its
 * own.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCalculator
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProductCalculatorConfirmationPage : UsecaseContentPage
	{
		public ProductCalculatorConfirmationPage()
		{
			// Builds the XAML-declared view; its named elements stay unset until this call runs.
			InitializeComponent();
		}
	}
}
