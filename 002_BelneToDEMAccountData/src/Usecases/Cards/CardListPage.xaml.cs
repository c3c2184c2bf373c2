/*
 * Code-behind for a page on the shared use-case page base, with its layout from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.Cards
{
	[global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class CardListPage : global::BelneTo.DEM.Core.Pages.UsecaseContentPage
	{
		public CardListPage()
		{
			InitializeComponent();
		}
	}
}
