// Stand-in for the Rg.Plugins.Popup package (not served here): popups are pushed and popped as modal pages on the main page's navigation, and the open ones are kept in PopupStack.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        private readonly List<PopupPage> stack = new List<PopupPage>();

        public static PopupNavigation Instance { get; } = new PopupNavigation();

        public IReadOnlyList<PopupPage> PopupStack => this.stack.AsReadOnly();

        public async Task PushAsync(PopupPage page, bool animate = true)
        {
            this.stack.Add(page);
            await Application.Current.MainPage.Navigation.PushModalAsync(page, animate);
        }

        /// <summary>
        /// Closes the popup on top; nothing when none is open.
        /// </summary>
        public Task PopAsync(bool animate = true)
        {
            return this.stack.Count > 0 ? this.CloseAsync(this.stack[this.stack.Count - 1], animate) : Task.CompletedTask;
        }

        /// <summary>
        /// Takes the page off PopupStack and, while it is the modal page on top, off the screen.
        /// </summary>
        internal async Task CloseAsync(PopupPage page, bool animate = true)
        {
            if (!this.stack.Remove(page))
                return;
            INavigation navigation = Application.Current.MainPage.Navigation;
            if (navigation.ModalStack.Count > 0 && navigation.ModalStack[navigation.ModalStack.Count - 1] == page)
                await navigation.PopModalAsync(animate);
        }
    }
}
