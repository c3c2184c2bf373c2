/*
 * Builds the floating button from two stacked layouts: the column of extra buttons, hidden at
 * first, above the 56-unit main button, whose command toggles that column's visibility. Buttons
 * enter the column only through the Buttons collection's change event. ButtonColor reads and
 * writes the main button's colour directly, so it holds no state of its own.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using BelneTo.DEM.Components.Controls.FloatActions;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.Dashboard
{
    /// <summary>
    /// A round floating action button that opens its Buttons above it on a tap and closes them
    /// on the next tap, or once one of them has run.
    /// </summary>
    public class ExpandableActionButton : ContentView
    {
        protected readonly StackLayout buttonsLayout;
        protected readonly SkiaActionButton mainButton;

        public ExpandableActionButton()
        {
            buttonsLayout = new StackLayout { IsVisible = false, Spacing = 10 };
            mainButton = new SkiaActionButton
            {
                ButtonIcon = "+",
                HeightRequest = 56,
                WidthRequest = 56,
                Command = new Command(() => buttonsLayout.IsVisible = !buttonsLayout.IsVisible)
            };
            Buttons.CollectionChanged += Buttons_CollectionChanged;

            Content = new StackLayout
            {
                Spacing = 10,
                VerticalOptions = LayoutOptions.End,
                Children = { buttonsLayout, mainButton }
            };
        }

        public ObservableCollection<SkiaActionButton> Buttons { get; } = new ObservableCollection<SkiaActionButton>();

        public Color ButtonColor
        {
            get => mainButton.ButtonColor;
            set => mainButton.ButtonColor = value;
        }

        /// <summary>
        /// Only added items are handled. On a Remove or Reset, NewItems is null and the handler
        /// returns, leaving the column's children as they are.
        /// </summary>
        protected virtual void Buttons_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems == null)
            {
                return;
            }

            foreach (SkiaActionButton button in e.NewItems)
            {
                // Each added button gets a command that sets the column hidden outright rather
                // than toggling it, so the next tap on the main button opens the column again.
                button.HideCommand = new Command(() => buttonsLayout.IsVisible = false);
                buttonsLayout.Children.Add(button);
            }
        }
    }
}
