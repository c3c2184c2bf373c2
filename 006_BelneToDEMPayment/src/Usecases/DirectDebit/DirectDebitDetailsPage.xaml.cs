/*
 * Code-behind for a Xamarin.Forms sub-page whose constructor loads the XAML layout compiled at
 * build time.
 */
using BelneTo.DEM.Components.XamlExtensions;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.DirectDebit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DirectDebitDetailsPage : UsecaseSubPage
	{
		public DirectDebitDetailsPage()
		{
			InitializeComponent ();
		}
	}
}
