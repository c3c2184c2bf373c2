/*
 * Supplies the FAQ items for a page and sets the page subtitle from the configured bank name when
 * constructed. StartAsync fills Items from an FaqList already held in application state if there
 * is one. Otherwise it fetches the list from the API client. Either way it then hands over to the
 * base StartAsync. InitializeAsync reports success through SampleProperty, which the constructor
 * sets to true.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams;

namespace BelneTo.DEM.Foundation.Usecases.Faq
{
	public class FaqViewModel : PageViewModel
	{
		#region Local variables
		protected readonly IApplicationState appState;
		#endregion

		protected override string PageTitleKey => "foundation_faq";

		#region Construction

		public FaqViewModel()
		{
			SampleProperty = true;

			appState = App.ResolveService<IApplicationState>();
			PageSubtitle = App.Config.FactoryConfig_Bank_Name;
			SetSubPageTitles(App.Config.FactoryConfig_Bank_Name, null);
		}

		protected override void InitiateCommands()
		{
			base.InitiateCommands();
		}
		#endregion Construction

		#region IApplcationStateAware

		public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
		{
			return Task.FromResult(SampleProperty);
		}
		#endregion IApplcationStateAware

		#region Properties

		public bool SampleProperty
		{
			get => GetValue<bool>();
			set => SetValue(value);
		}

		public List<BelneTo.Rest.DialogAPI.DataContracts.Models.Faq> Items
		{
			get => GetValue<List<BelneTo.Rest.DialogAPI.DataContracts.Models.Faq>>();
			set => SetValue(value);
		}

		#endregion

		#region Methods
		/// <summary>
		/// Starts the view model.
		/// </summary>
		public override async Task<bool> StartAsync()
		{
			// When appState is null, the null-conditional gives null, so the code falls through to
			// the network fetch, just as it does when state holds no FaqList.
			FaqList data = appState?.GetData<FaqList>();
			if (data != null)
			{
				Items = data.FaqListProperty;
				return await base.StartAsync();
			}

			var applicationId = App.Config.FactoryConfig_FAQ_Application_Type_Id;
			var param = new FAQsGetListUriParams()
			{
				ApplicationId = applicationId,
			};

			// One request fetches everything, sorted ascending by question-id: page 1 with a page
			// size of int.MaxValue, so no paging loop is needed.
			var result = await App.ResolveService<IApiClient>()
				.GetAsync<FaqList, FAQsGetListUriParams>(new RequestData<FAQsGetListUriParams>(
					"v1/dialog/faq/",
					param,
					new Paging
					{
						PageSize = int.MaxValue,
						PageNumber = 1
					},
					new Sorting
					{
						SortBy = "question-id",
						SortOrder = "asc"
					})
				);

			// When the call returns no data, Items keeps its earlier value and start-up still
			// carries on.
			if (result.HasData())
			{
				Items = result.Data.FaqListProperty;
			}

			return await base.StartAsync();
		}
		#endregion
	}
}
