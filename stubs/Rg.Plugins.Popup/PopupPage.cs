// Stand-in for the Rg.Plugins.Popup package (not served here): a popup is a content page shown modally over the app.
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        /// <summary>
        /// Tap outside the popup's content: the host calls this for the page on top.
        /// </summary>
        public bool SendBackgroundClick()
        {
            return this.OnBackgroundClicked();
        }

        /// <summary>
        /// Closes this popup if it is still open; true, the tap is handled.
        /// </summary>
        protected virtual bool OnBackgroundClicked()
        {
            PopupNavigation.Instance.CloseAsync(this);
            return true;
        }

        /// <summary>
        /// Closes this popup if it is still open, rather than the page under it; true, handled.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            PopupNavigation.Instance.CloseAsync(this);
            return true;
        }
    }
}
