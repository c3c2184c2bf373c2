/*
 * A compiled-XAML sub page that disables its back button and page animation, and ignores the
 * device back press.
 */
using BelneTo.DEM.Core.Pages;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.CommonPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PostTransactionPage : UsecaseSubPage
	{
		public PostTransactionPage()
		{			
			SetHasBackButton(false);			
			InitializeComponent();
			UsePageAnimation(false);
		}

        protected override bool OnBackButtonPressed()
        {           
            // Returning true marks the back press as handled, so Xamarin.Forms skips its default
            // pop navigation.
            return true;
        }

	}
}
