using BelneTo.DEM.Components.Controls.FloatActions;
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Components.Templates;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq.Expressions;
using ResourceLoader = Xamarin.Forms.Internals.ResourceLoader;

namespace BelneTo.DEM.Foundation.Usecases.Dashboard
{
    /// <summary>
    /// Dashboard page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardPage : UsecaseContentPage
    {
        /// <summary>
        /// The Y-coordinate of the previously scrolled page.
        /// </summary>
        protected double? preScrollY;

        /// <summary>
        /// Command field.
        /// </summary>
        protected Command _command;

        /// <summary>
        /// distance that consider to be at top or bottom of scrollviewer
        /// </summary>
        protected double buffer = 32;

        /// <summary>
        ///  Initializes a new instance of the <see cref="DashboardPage"/> class.
        /// </summary>
        public DashboardPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called when scrollView trigger scrolled event
        /// to show or hide main action button
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">The scrolled event arguments.</param>
        protected virtual void MyScrollView_Scrolled(object sender, ScrolledEventArgs e)
        {
            // Within the top 32 units the visibility is left as it is, so the action is not
            // toggled near the top.
            if (e.ScrollY > buffer)
            {
                // The action shows only when scrolling upward and at least one buffer away from
                // the bottom; in every other case it is hidden.
                if (preScrollY != null && preScrollY - e.ScrollY > 0 && mainScrollViewer.ContentSize.Height - mainScrollViewer.Height > e.ScrollY + buffer) // scroll up
                {
                    mainAction.IsVisible = true;
                }
                else // scroll down
                {
                    mainAction.IsVisible = false;
                }
            }

            // The previous offset is recorded on every event, so the first event cannot count as
            // an upward scroll.
            preScrollY = e.ScrollY;
        }

        /// <summary>
        /// On Back Button Pressed
        /// </summary>
        /// <returns>
        /// Always true.</returns>
        protected override bool OnBackButtonPressed()
        {
            // The base result is ignored; returning true keeps the dashboard from navigating back.
            base.OnBackButtonPressed();
            // Avoid navigation back for dashboard screen
            return true;
        }

        /// <summary>
        /// On Appearing for quick action
        /// </summary>
        protected override void OnAppearing()
        {
            // Shown again on return so the action is not left hidden by the last scroll.
            if (!mainAction.IsVisible) // fix show action ones scroll to top
            {
                mainAction.IsVisible = true;
            }
            base.OnAppearing();
            // The buttons are built only on the first appearing so they are not added twice.
            if (mainAction.Children.Count == 0)
            {
                var ActionPay = new SkiaActionButton
                {
                    ButtonColor = Color.FromHex("#2196F3"),
                    ButtonIcon = "l",
                    Text = "Standard",
                    Command = (BindingContext as DashboardViewModel).GotoPaymentCommand,
                    CommandParameter = "StandardPaymentViewModel?AccountNumber=AccountNumber"
                };

                var buttonMenu = new ExpandableActionButton()
                {
                    HeightRequest = 56,
                    WidthRequest = 56,
                    ButtonColor = App.Resources.TryGetValue("FaildRed", Color.FromHex("#FF9800")),

                    Buttons =
                    {
                        ActionPay,

                        new SkiaActionButton{
                            ButtonColor = Color.FromHex("#009688"),
                            ButtonIcon = "b",
                            Text = "Menjacnica",
                            Command = (BindingContext as DashboardViewModel).GotoPaymentCommand,
                            CommandParameter ="ExchangeRatesViewModel"
                        },

                        new SkiaActionButton{
                            ButtonColor = Color.FromHex("#CDDC39"),
                            ButtonIcon = "1",
                            Text = "Transfer",
                            Command = (BindingContext as DashboardViewModel).GotoPaymentCommand,
                            CommandParameter ="BalanceTransferViewModel?AccountNumber=AccountNumber"
                        }
                    }
                };

                // The area is 56 wide and 250 tall, leaving room above the main button for the
                // expanded actions.
                mainAction.Children.Add(buttonMenu, () => new Rectangle(0, 0, 56, 250));
            }
        }
    }
}
