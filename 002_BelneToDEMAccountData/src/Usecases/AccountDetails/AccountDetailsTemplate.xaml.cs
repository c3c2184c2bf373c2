/*
 * Reusable Xamarin.Forms view whose layout comes from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.AccountDetails
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AccountDetailsTemplate : ContentView
	{
		public AccountDetailsTemplate()
		{
			// Without this call, the children declared in XAML are never created.
			InitializeComponent();
		}
	}
}
