/*
 * Code-behind for a compiled XAML page based on UsecaseContentPage; it only loads its markup.
 */
using BelneTo.DEM.Core.Pages;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.UserProfile {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class UserProfilePage : UsecaseContentPage {
		public UserProfilePage () {
			// Named XAML elements stay null until this call builds them.
			InitializeComponent ();
		}
	}
}
