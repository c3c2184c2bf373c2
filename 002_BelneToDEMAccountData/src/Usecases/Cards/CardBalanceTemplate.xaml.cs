/*
 * Code-behind for a reusable view whose whole layout comes from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.Cards
{
	[global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class CardBalanceTemplate : global::Xamarin.Forms.ContentView
	{
		public CardBalanceTemplate()
		{
			// Named markup elements stay unset until this call runs.
			InitializeComponent();
		}
	}
}
