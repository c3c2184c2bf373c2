/*
 * Code-behind for a XAML content view, compiled ahead of time, that only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.Accounts
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AccountBalanceTemplate : ContentView
	{
		public AccountBalanceTemplate()
		{
			// Builds the controls declared in the paired XAML markup.
			this.InitializeComponent();
		}
	}
}
