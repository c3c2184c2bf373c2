/*
 * Code-behind for a compiled-XAML view whose constructor only loads the controls declared in
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Components
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LoginComponent : ContentView
	{
		public LoginComponent ()
		{
			// Named elements from the XAML stay null until this call has run.
			InitializeComponent ();
		}
	}
}
