/*
 * Drives a loading screen that syncs data through the startup manager and then navigates to the
 * start page. StartAsync runs the download only when the connection reports connected and a
 * manager exists; otherwise it navigates at once. Progress callbacks update PercentCompleted while
 * the sync runs. CancelDownload sets IsSkipping, cancels the update and navigates, and that flag
 * stops the download's finally block from navigating a second time. On resume, GoToStartPage
 * navigates only once progress reads 100.
 */
using System;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.ViewModels;
using Xamarin.Forms;
using Task = System.Threading.Tasks.Task;

namespace BelneTo.DEM.Foundation.Usecases.Loading
{
	public class LoadingViewModel : PageViewModel, IApplicationLifecycleAware
	{
		protected readonly IStartupManager startupManager;

		public LoadingViewModel(IStartupManager startupManager)
		{
			this.startupManager = startupManager;
		}

		#region Commands

		public Command CancelDownload
		{
			get;
			protected set;
		}

		public Command GoToStartPage
		{
			get;
			protected set;
		}

		protected override void InitiateCommands()
		{
			base.InitiateCommands();
			CancelDownload = CreateDelegateCommand(OnCancelDownload);
			GoToStartPage = CreateDelegateCommand(OnGoToStartPage);
		}

		protected virtual async Task<bool> OnGoToStartPage()
		{
			// The comparison is exact, so it navigates only when the rounded progress has reached
			// exactly 100.
			if (PercentCompleted == 100)
				return await FinishAndNavigateAsync();
			return false;
		}
		protected virtual async Task<bool> OnCancelDownload()
		{
			// Guards against a repeated tap: the first call sets the flag, and later calls return
			// false.
			if (IsSkipping)
				return false;
			IsSkipping = true;
			startupManager?.CancelDataUpdate();
			return await FinishAndNavigateAsync();
		}
		#endregion Commands

		#region ViewModel methods

		public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
		{
			return Task.FromResult(true);
		}
		#endregion ViewModel methods

		#region Properties

		/// <summary>
		/// Gets or sets the download progress.
		/// </summary>
		public double PercentCompleted
		{
			get => GetValue<double>();
			set => SetValue(value);
		}

		public bool IsSkipEnabled
		{
			get => GetValue<bool>();
			set => SetValue(value);
		}

		public bool IsSkipping
		{
			get => GetValue<bool>();
			set => SetValue(value);
		}
		#endregion Properties

		protected virtual async Task<bool> FinishAndNavigateAsync()
		{
			if (App.Navigation is IAppNavigationService mainFormProvider)
			{
				await mainFormProvider.NavigateToStartAsync();
				return true;
			}
			return false;
		}

		public override async Task<bool> StartAsync()
		{
			// IsConnected is nullable, and an unknown state counts as offline, which skips the
			// sync.
			if (App.Connection.IsConnected.HasValue && App.Connection.IsConnected.Value && startupManager != null)
			{
				PercentCompleted = 0;
				IsSkipEnabled = startupManager.ContainsData;
				await DownloadAsync();
			}
			else
			{
				await FinishAndNavigateAsync();
			}
			return await base.StartAsync();
		}

		#region Update

		protected virtual async Task DownloadAsync()
		{
			try
			{
				var updateCount = await startupManager.SyndDataAsync(OnProgressUpdated);
				// The pause grows by 100 ms per returned update; for example, 5 updates wait 500
				// ms before navigating.
				var delay = updateCount * 100;
				await Task.Delay(delay);
			}
			catch (Exception exc)
			{
				App.Logger.Log(ADebugLevel.Error, nameof(DownloadAsync), exc);
			}
			finally
			{
				if (!IsSkipping)
					await FinishAndNavigateAsync();
			}
		}

		protected virtual void Download()
		{
			Task.Run(async () =>
			{
				try
				{
					await startupManager.SyndDataAsync(OnProgressUpdated);

					await Task.Delay(1500);
				}
				catch (Exception exc)
				{
					App.Logger.Log(ADebugLevel.Error, nameof(OnSleep), exc);
				}
				finally
				{
					if (!IsSkipping)
						await FinishAndNavigateAsync();
				}
			});
		}

		protected virtual void OnProgressUpdated(double progress)
		{
			// Rounds to two decimals: a progress of 42.567 gives 4256.7, which rounds to 4257 and
			// then becomes 42.57.
			PercentCompleted = Math.Round(progress * 100) / 100;
		}
		#endregion

		#region Lifecycle

		public void OnResume()
		{
			GoToStartPage?.Execute(null);
		}

		public void OnSleep()
		{
		}
		#endregion
	}
}
