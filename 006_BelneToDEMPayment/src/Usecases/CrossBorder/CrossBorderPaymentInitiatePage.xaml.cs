/*
 * Swaps a full account picker for a compact selected-account view once the fields are scrolled
 * past the picker's height. That height is taken when handlers are subscribed and serves as the
 * scroll threshold. On Android only the compact view toggles, while on iOS the picker is hidden
 * and shown opposite it.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.ViewModels;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.CrossBorder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CrossBorderPaymentInitiatePage : UsecaseContentPage
    {
        /// <summary>
        /// Scroll threshold in device-independent units, seeded in the constructor and refreshed on
        /// subscribe.
        /// </summary>
        protected double accountSelectorHeight;

        public CrossBorderPaymentInitiatePage()
        {
            this.InitializeComponent();
            accountSelectorHeight = accountSelector.Height;
        }

        protected override void SubscribeEventHandlers()
        {
            // An unmeasured view reports a non-positive Height (-1 before layout), so that case
            // falls back to 190.
            accountSelectorHeight = accountSelector.Height;
            if (accountSelectorHeight <= 0)
                accountSelectorHeight = 190;

            fieldsScrollView.Scrolled += OnfieldsScrollViewScrolled;
        }

        protected override void UnsubscribeEventHandlers()
        {
            fieldsScrollView.Scrolled -= OnfieldsScrollViewScrolled;
        }

        protected virtual void OnfieldsScrollViewScrolled(object sender, ScrolledEventArgs args)
        {            
            if (Device.RuntimePlatform == Device.Android)
            {
                // Comparisons are strict, so with threshold 190, ScrollY 200 shows, 150 hides, and
                // exactly 190 leaves visibility unchanged; the IsVisible checks skip redundant
                // sets.
                if (args.ScrollY > accountSelectorHeight && !selectedAccount.IsVisible)
                    selectedAccount.IsVisible = true;
                else if (args.ScrollY < accountSelectorHeight && selectedAccount.IsVisible)
                    selectedAccount.IsVisible = false;
            }
            else if (Device.RuntimePlatform == Device.iOS)
            {
                // Any ScrollY above the threshold shows the compact view and hides the picker.
                if (args.ScrollY > accountSelectorHeight && !selectedAccount.IsVisible)
                {
                    selectedAccount.IsVisible = true;
                    accountSelector.IsVisible = false;
                }
                else if (args.ScrollY < accountSelectorHeight && selectedAccount.IsVisible)
                {
                    selectedAccount.IsVisible = false;
                    accountSelector.IsVisible = true;
                }
            }
        }
    }
}
