/*
 * Popup page whose back button and background taps both run the bound PageViewModel's
 * ClosePopupPageCommand before the popup's base handling. With no PageViewModel bound, only the
 * base handling runs.
 */
using BelneTo.DEM.Core.ViewModels;
using Rg.Plugins.Popup.Pages;

namespace BelneTo.DEM.Core.Pages
{
    public class ModalContentPage : PopupPage
    {
        public PageViewModel PageViewModel => BindingContext as PageViewModel;

        protected override bool OnBackButtonPressed()
        {
            PageViewModel?.ClosePopupPageCommand.Execute(null);
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            PageViewModel?.ClosePopupPageCommand.Execute(null);
            return base.OnBackgroundClicked();
        }
    }
}
