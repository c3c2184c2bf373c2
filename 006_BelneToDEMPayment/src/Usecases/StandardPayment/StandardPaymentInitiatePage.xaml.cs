/*
 * Shows a compact selected-account view once the payment form's fields scroll past the account
 * selector's height, and hides it on scrolling back. The height is read again when handlers are
 * subscribed, and every scroll event compares the offset with it.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.StandardPayment
{
    ///<summary>
    ///Page for initiating new payment form.
    ///</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StandardPaymentInitiatePage : UsecaseContentPage
    {
        protected double accountSelectorHeight;

        ///<inheritdoc/>
        public StandardPaymentInitiatePage()
        {
            InitializeComponent();
            // Before layout, Xamarin.Forms reports Height as -1, so this value may not be usable
            // yet.
            accountSelectorHeight = accountSelector.Height;
        }

        ///<inheritdoc/>
        protected override void SubscribeEventHandlers()
        {
            accountSelectorHeight = accountSelector.Height;

            // Falls back to 190 when layout has not produced a positive height, such as -1.
            if (accountSelectorHeight <= 0)
                accountSelectorHeight = 190;

            fieldsScrollView.Scrolled += OnfieldsScrollViewScrolled;
        }

        ///<inheritdoc/>
        protected override void UnsubscribeEventHandlers()
        {
            fieldsScrollView.Scrolled -= OnfieldsScrollViewScrolled;
        }

        protected virtual void OnfieldsScrollViewScrolled(object sender, ScrolledEventArgs args)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                // The comparisons are strict, so at exactly the threshold nothing changes; the
                // visibility checks avoid re-setting the same value.
                if (args.ScrollY > accountSelectorHeight && !selectedAccount.IsVisible)
                    selectedAccount.IsVisible = true;
                else if (args.ScrollY < accountSelectorHeight && selectedAccount.IsVisible)
                    selectedAccount.IsVisible = false;
            }
            else if (Device.RuntimePlatform == Device.iOS)
            {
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
