/*
 * Code-behind for the notification management page; the constructor only loads the XAML-defined
 * layout via InitializeComponent.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.NotificationManagement
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NotificationManagementPage : UsecaseContentPage
	{
		public NotificationManagementPage() => this.InitializeComponent();
	}
}
