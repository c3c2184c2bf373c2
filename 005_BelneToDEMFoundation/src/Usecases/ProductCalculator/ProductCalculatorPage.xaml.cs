/*
 * Code-behind for the product calculator page. It maps the segmented control's selected tab to a
 * repayment day on the calculator model held by its view model.
 */
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCalculator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductCalculatorPage : UsecaseContentPage
    {
        public ProductCalculatorPage()
        {
            InitializeComponent();
        }

        protected virtual void SegmentedControlView_SelectedTabIndexChanged(object sender, SelectedTabIndexEventArgs e)
        {
            // If the binding context is not a ProductCalculatorViewModel, the tap is ignored.
            var vm = BindingContext as ProductCalculatorViewModel;
            if (null != vm)
            {
                // Index 0 selects day "1", and any other index selects "15". Both write straight
                // into the Calculator inside CalculatorData.
                if (0 == e.SelectedTabIndex)
                {
                    vm.CalculatorData.Value.RepaymentDay = "1";
                }
                else
                {
                    vm.CalculatorData.Value.RepaymentDay = "15";
                }
            }
        }
    }
}
