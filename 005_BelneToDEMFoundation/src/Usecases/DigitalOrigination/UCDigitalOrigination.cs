/*
 * Hosts a web viewer whose history is stepped back before the page itself is left. Both the
 * on-screen back button and the platform back button try one web step back first. Only when no web
 * history is left does the page leave: the button pops the navigation stack, and the platform
 * press falls back to the base behavior. The view model gives the viewer a fixed address on start
 * and exposes a command that runs a caller-supplied refresh action.
 */
namespace BelneTo.DEM.Foundation.Usecases.DigitalOrigination
{
	using BelneTo.DEM.Components.Controls;
	using BelneTo.DEM.Core;
	using BelneTo.DEM.Core.Pages;
	using BelneTo.DEM.Core.ViewModels;
	using System;
	using System.Threading.Tasks;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DigitalOriginationPage : UsecaseContentPage
	{
		public DigitalOriginationPage()
		{
			SetHasBackButton(false);
			InitializeComponent();
			// Removing the handler before adding it keeps exactly one subscription, so one click
			// cannot cause two back steps.
			backButton.Clicked -= BackButton_Clicked;
			backButton.Clicked += BackButton_Clicked;
		}

		protected virtual async void BackButton_Clicked(object sender, EventArgs e)
		{
			if (doWebViewer.CanGoBackFunction())
			{
				doWebViewer.GoBack();
			}
			else
			{
				await Navigation.PopAsync();
			}
		}

		/// <summary>
		/// Overrides OnBackButtonPressed().
		/// Backs one step back on the platform (Android) backbutton click. 
		/// </summary>
		/// <returns><c>True</c> when the web view went one step back; otherwise the result of the original behavior.</returns>
		protected override bool OnBackButtonPressed()
		{
			if (doWebViewer.CanGoBackFunction())
			{
				doWebViewer.GoBack();
				return true;
			}
			else
			{
				return base.OnBackButtonPressed();
			}
		}

	}

	public class DigitalOriginationViewModel : PageViewModel
	{
		protected override string PageTitleKey => "foundation_do";

		public DigitalOriginationViewModel()
		{
			this.PageSubtitle = ((IAppServices) this.App).Config.FactoryConfig_Bank_Name;
		}


		public Action Refresh { get; set; }


		public System.Windows.Input.ICommand RefreshWebViewCommand
		{
			get
			{
				// A new command is built on each read. It calls Refresh when executed, so that
				// action must be assigned first, or a NullReferenceException is thrown.
				return new Command(() => Refresh());
			}
		}

		protected override void InitiateCommands()
		{
			base.InitiateCommands();
		}


		public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
		{
			// This always completes with true and does no work; the viewer's source is set in
			// StartAsync.
			return Task.FromResult(true);
		}

		public UrlWebViewSource DigitalOriginationWebViewSource { get => GetValue<UrlWebViewSource>(); set => SetValue(value); }
		public bool IsNavigated { get => GetValue<bool>(); set => SetValue(value); }

		public async override Task<bool> StartAsync()
		{
			
			// The address is fixed here, while the subtitle is read from configuration.
			DigitalOriginationWebViewSource = new UrlWebViewSource() { Url = "https://integration.bank.example/do/product-catalog" };



			return await base.StartAsync();
		}


	}
}
