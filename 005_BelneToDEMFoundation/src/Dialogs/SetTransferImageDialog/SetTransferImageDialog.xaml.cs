/*
 * Code-behind that builds this dialog page from its XAML, which is compiled at build time.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Dialogs.SetTransferImageDialog
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SetTransferImageDialog : ModalContentPage
	{
		public SetTransferImageDialog ()
		{
			// Creates the controls declared in XAML, so it must run before any code uses them.
			InitializeComponent ();
		}
	}
}
