/*
 * Shows a compact selected-account bar once the fields scroll past the account selector, and hides
 * it again when they scroll back. The threshold is the selector's height, re-read when handlers
 * are subscribed. On iOS the full selector is hidden while the bar shows.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.TopUpPayment
{
    /// <summary>
    /// Page for entering data that are required for top up payment in ( payment -> top-up )
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TopUpPaymentInitiatePage
    {
        /// <summary>
        /// Scroll offset in device units past which the compact bar appears.
        /// </summary>
        protected double accountSelectorHeight;

        /// <inheritdoc />
        public TopUpPaymentInitiatePage()
        {
            InitializeComponent();
            accountSelectorHeight = accountSelector.Height;
        }

        protected override void SubscribeEventHandlers()
        {
            accountSelectorHeight = accountSelector.Height;
            // A non-positive height means no usable layout size yet, so 190 is used instead.
            if (accountSelectorHeight <= 0) accountSelectorHeight = 190;
            fieldsScrollView.Scrolled += OnfieldsScrollViewScrolled;
        }

        protected override void UnsubscribeEventHandlers()
        {
            // Detaches the handler attached in SubscribeEventHandlers.
            fieldsScrollView.Scrolled -= OnfieldsScrollViewScrolled;
        }

        protected virtual void OnfieldsScrollViewScrolled(object sender, ScrolledEventArgs args)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                // With a threshold of 190, ScrollY 200 shows the bar, 150 hides it, and exactly
                // 190 changes nothing; the IsVisible checks skip redundant sets.
                if (args.ScrollY > accountSelectorHeight && !selectedAccount.IsVisible)
                    selectedAccount.IsVisible = true;
                else if (args.ScrollY < accountSelectorHeight && selectedAccount.IsVisible)
                    selectedAccount.IsVisible = false;
            }
            else if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS the full picker is hidden whenever the compact bar shows.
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
