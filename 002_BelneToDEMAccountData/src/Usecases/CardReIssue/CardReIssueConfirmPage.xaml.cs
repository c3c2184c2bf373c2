/*
 * Code-behind for a XAML page compiled ahead of time, built on UsecaseContentPage.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.CardReIssue
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class CardReIssueConfirmPage : UsecaseContentPage
	{
		public CardReIssueConfirmPage ()
		{
			// Loads the XAML layout; named elements stay null until this runs.
			InitializeComponent ();
		}
	}
}
