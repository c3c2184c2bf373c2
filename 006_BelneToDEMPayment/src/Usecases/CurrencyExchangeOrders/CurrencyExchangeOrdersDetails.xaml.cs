/*
 * Defines a page whose layout comes from compiled XAML, plus a filter type that reuses the
 * exchange-order list parameters unchanged.
 */
using BelneTo.DEM.Core.Pages;
using BelneTo.Rest.ExchangeAPI.DataContracts.UriParams;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.CurrencyExchangeOrders
{
	/// <summary>
	/// Strona zawierająca szczegóły zlecenia wymiany waluty.
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CurrencyExchangeOrdersDetailsPage : UsecaseSubPage
	{
		public CurrencyExchangeOrdersDetailsPage()
		{
			// Builds the page's XAML-defined content; named elements are only usable after this
			// call.
			InitializeComponent();
		}
	}

	/// <summary>
	/// Adds no members, so it carries exactly the base list query parameters.
	/// </summary>
	public class CurrencyExchangeOrdersFilterData : ExchangeOrdersGetListUriParams
	{
	}
}
