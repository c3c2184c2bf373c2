/*
 * Shows a compact selected-account bar once the fields scroll view is scrolled past the account
 * selector's height, and hides it again when scrolled back. The threshold height is read in the
 * constructor and again when handlers are subscribed, falling back to 190 if layout has not yet
 * produced a positive height. The scroll handler is attached on subscribe and detached on
 * unsubscribe.
 */
using System;
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Payment.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.P2PPayment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class P2PPaymentInitiatePage : UsecaseContentPage
    {
        protected double accountSelectorHeight;

        public P2PPaymentInitiatePage()
        {
            InitializeComponent();
            accountSelectorHeight = accountSelector.Height;
        }

        protected override void SubscribeEventHandlers()
        {
            // Reread here because the height taken in the constructor may predate layout.
            accountSelectorHeight = accountSelector.Height;

            // A zero or negative height would show the bar at almost any scroll, so a fixed 190 is
            // used instead.
            if (accountSelectorHeight <= 0)
                accountSelectorHeight = 190;

            fieldsScrollView.Scrolled += OnfieldsScrollViewScrolled;
        }

        protected override void UnsubscribeEventHandlers()
        {
            fieldsScrollView.Scrolled -= OnfieldsScrollViewScrolled;
        }

        protected virtual void OnfieldsScrollViewScrolled(Object sender, ScrolledEventArgs args)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                // At exactly the threshold neither branch runs, so visibility is left unchanged;
                // the IsVisible checks skip redundant updates on each scroll event.
                if (args.ScrollY > accountSelectorHeight &&
                    !selectedAccount.IsVisible)
                    selectedAccount.IsVisible = true;
                else if (args.ScrollY < accountSelectorHeight &&
                         selectedAccount.IsVisible)
                    selectedAccount.IsVisible = false;
            }
            else if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS the full picker is hidden while the bar shows and restored when the bar
                // hides.
                if (args.ScrollY > accountSelectorHeight &&
                    !selectedAccount.IsVisible)
                {
                    selectedAccount.IsVisible = true;
                    accountSelector.IsVisible = false;
                }
                else if (args.ScrollY < accountSelectorHeight &&
                         selectedAccount.IsVisible)
                {
                    selectedAccount.IsVisible = false;
                    accountSelector.IsVisible = true;
                }
            }
        }
    }
}
