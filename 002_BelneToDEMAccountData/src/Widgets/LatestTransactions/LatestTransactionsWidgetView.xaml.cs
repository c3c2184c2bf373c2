/*
 * Records the main stack layout's XAML height request when constructed, then lets callers halve
 * that height when there is no collection data or restore it when there is.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Forms.Device;

namespace BelneTo.DEM.AccountData.Widgets.LatestTransactions {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LatestTransactionsWidgetView : ContentView
	{
		protected double? actualHeight = null;

		public LatestTransactionsWidgetView()
		{
			InitializeComponent();

			if (!this.actualHeight.HasValue)
				this.actualHeight = this.ltwvMainStakLayout.HeightRequest;
		}
	

		protected override void OnParentSet() {
			base.OnParentSet();
		}

		/// <summary>
		/// Always works from the stored original, so repeated calls never compound: a stored 200
		/// gives 100 without data and 200 with data.
		/// </summary>
		public virtual void SetHeight(bool hasCollectionData) {
		
			if (this.actualHeight.HasValue) {

				if (!hasCollectionData) {
				
					this.ltwvMainStakLayout.HeightRequest = this.actualHeight.Value / 2;				

				} else {
					this.ltwvMainStakLayout.HeightRequest = this.actualHeight.Value;	
				}
			}

				
		}


	}
}
