/*
 * A page that builds a full-size ZXing scanner view and switches scanning on only while the page
 * is on screen.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using ZXing;
using ZXing.Net.Mobile.Forms;

namespace BelneTo.DEM.Foundation.Usecases.Prelogin
{
    public class QRScannerView : UsecaseContentPage
    {
        private ZXingScannerView zxing;
        private ZXingDefaultOverlay overlay;
        private Image icon;

        public QRScannerView()
        {
            Title = $"QR test Page";

            zxing = new ZXingScannerView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                AutomationId = "zxingScannerView",
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Scanning starts after the base appearing logic and stops before the base
            // disappearing logic, so it runs only while the page is visible.
            zxing.IsScanning = true;
        }

        protected override void OnDisappearing()
        {
            zxing.IsScanning = false;
            base.OnDisappearing();
        }
    }
}
