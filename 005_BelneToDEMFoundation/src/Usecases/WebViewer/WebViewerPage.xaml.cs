/*
 * A page hosting a web view that sends both its own back button and the system back button through
 * the web view's history, going back a page while one exists and otherwise leaving the page. It
 * also registers a callback that shows an alert with data passed from the web view.
 */
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;

namespace BelneTo.DEM.Foundation.Usecases.WebViewer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebViewerPage : UsecaseContentPage
    {
        public WebViewerPage()
        {
            SetHasBackButton(false);

            InitializeComponent();

            // Removing the handler before adding it keeps one subscription, so a click never runs
            // it twice.
            this.backButton.Clicked -= this.BackButton_Clicked;
            this.backButton.Clicked += this.BackButton_Clicked;

            doWebViewer.RegisterAction((data) =>
            {
                DisplayAlert("Alert", "Hello " + data, "OK");
            });
        }

        protected async virtual void BackButton_Clicked(object sender, EventArgs e)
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

        protected override bool OnBackButtonPressed()
        {
            if (doWebViewer.CanGoBackFunction())
            {
                doWebViewer.GoBack();
                // Returning true marks the press as handled, so Xamarin.Forms does not pop the
                // page.
                return true;
            }
            else
                return base.OnBackButtonPressed();
        }
    }
}
