/*
 * Grid-based numeric keypad that turns its button clicks into three events (digit, undo and close)
 * for subscribers to handle.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Components.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NumericKeyboard : Grid
    {
        public event EventHandler<EventArgs> NumberClickedEvent;

        public event EventHandler<EventArgs> CloseClickedEvent;

        public event EventHandler<EventArgs> UndoClickedEvent;

        public PinEntryBox PinEntryBox { get; set; }

        public NumericKeyboard()
        {
            InitializeComponent();
        }

        protected virtual void NumberClicked(object sender, EventArgs e)
        {
            string number = ((Button)sender).Text;

            // The event's sender is the pressed button's text, not the keyboard, so handlers read
            // the digit by casting sender to string.
            NumberClickedEvent?.Invoke(number, e);
        }

        protected virtual void UndoClicked(object sender, EventArgs e)
        {
            UndoClickedEvent?.Invoke(sender, e);
        }

        protected virtual void CloseClicked(object sender, EventArgs e)
        {
            CloseClickedEvent?.Invoke(sender, e);
        }
    }
}
