/*
 * Start page that fills its carousel with three views in a fixed order and keeps the back button
 * from leaving the page.
 */
using System;
using System.Diagnostics;
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Start
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StartPage : UsecaseContentPage
    {
        public StartPage()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent because AddView sets mainCarousel, which only exists
            // once the XAML is loaded.
            this.AddView();
        }

        /// <summary>
        /// Virtual so a subclass can supply a different set of carousel views.
        /// </summary>
        protected virtual void AddView()
        {
            this.mainCarousel.ItemsSource = new View[]
            {
                new Welcome(),
                new Location(),
                new GetStarted()
            };
        }

        protected override bool OnBackButtonPressed()
        {
            // The base result is ignored; returning true marks the press as handled.
            var result = base.OnBackButtonPressed();

            // do not allow to navigate to the previous page - user should finish start journey
            return true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Debug.WriteLine("\r\nStopWatch ************** Finished OnAppearing " + DateTime.Now.ToString() + " **************");
        }
    }
}
