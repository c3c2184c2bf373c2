/*
 * View model for the product calculator page. The constructor seeds a single "EUR" currency option
 * and a default Calculator. InitializeAsync takes the product from a matching navigation parameter
 * and shows its family name as the subtitle. The calculation command shows a confirmation message
 * and then returns to the parent page.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.ProductAPI.DataContracts.Models;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.ProductCalculator
{
    public class ProductCalculatorViewModel : PageWizardViewModel
	{
        protected override string PageTitleKey => "foundation_product_calculator";

        public ProductCalculatorViewModel() : base()
        {
            // This value is what InitializeAsync reports as its result.
            SampleProperty = true;
            AmountCurrencyList = new ObservableCollection<string> { "EUR" };
            CalculatorData = new DataObject<Calculator>(new Calculator());
        }

        public Command IntiateCalculationCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            // Created before base.InitiateCommands runs. The cast requires CreateDelegateCommand
            // to return a Command<object>.
            IntiateCalculationCommand = (Command<object>)CreateDelegateCommand<object>(IntiateCalculation);
            base.InitiateCommands();
        }

        protected virtual async Task IntiateCalculation(object arg)
        {
            // The message is awaited before navigating to the parent page, so navigation waits for
            // it to finish.
            await App.Device.DisplayMessageAsync("Your request is submitted");
            await ParentPageAsync();
        }

        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // Only a ProductCalculatorNavigationParameter sets the product and subtitle. Null or
            // any other parameter leaves both unchanged.
            if (navigationParameters is ProductCalculatorNavigationParameter navigationParameter)
            {
                CurrentProduct = navigationParameter.Data;
                SetSubTitle(CurrentProduct);
            }

            // With the constructor's default this result is true.
            return Task.FromResult(SampleProperty);
        }

        public DataObject<Product> CurrentProduct
        {
            get => GetValue<DataObject<Product>>();
            set => SetValue(value);
        }

        public ObservableCollection<string> AmountCurrencyList
        {
            get => GetValue<ObservableCollection<string>>();
            set => SetValue(value);
        }

        public DataObject<Calculator> CalculatorData
        {
            get => GetValue<DataObject<Calculator>>();
            set => SetValue(value);
        }

        public bool SampleProperty
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        protected virtual void SetSubTitle(DataObject<Product> product)
        {
            // The product must be non-null, but its Value may be null, in which case the subtitle
            // becomes empty.
            PageSubtitle = product.Value?.FamilyName ?? ""; ;
        }

        public override async Task<bool> StartAsync()
        {
            // Adds nothing to the base start logic and passes its result on unchanged.
            var result = await base.StartAsync();

            return result;
        }
    }
}
