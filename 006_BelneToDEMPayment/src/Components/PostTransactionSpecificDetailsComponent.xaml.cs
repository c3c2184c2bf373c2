/*
 * Content view defined entirely by its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PostTransactionSpecificDetailsComponent : ContentView
	{
		public PostTransactionSpecificDetailsComponent ()
		{
			// Creates the child elements declared in the XAML.
			InitializeComponent ();
		}
	}
}
