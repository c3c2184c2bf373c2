using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Components.Implementations
{
    /// <summary>
    /// The PIN input behind Components.PinEntryBox: a row of one-digit fields, filled by typing or
    /// from the attached NumericKeyboard. When the last field is filled the PIN is passed to the
    /// PIN-entered command and the fields are cleared.
    /// </summary>
    public class PinEntryBox
    {
        protected const int PinLength = 4;

        protected readonly List<PinEntryField> fields = new List<PinEntryField>();
        protected readonly StackLayout view = new StackLayout { Orientation = StackOrientation.Horizontal };
        protected BelneTo.DEM.Components.Components.PinEntryBox holder;
        protected Command pinEnteredCommand;
        protected NumericKeyboard keyboard;

        public PinEntryBox()
        {
            for (int i = 0; i < PinLength; i++)
            {
                var field = new PinEntryField { IsPassword = true, Keyboard = Keyboard.Numeric };
                field.TextChanged += this.OnFieldTextChanged;
                this.fields.Add(field);
                this.view.Children.Add(field);
            }
        }

        public void SetHolder(BelneTo.DEM.Components.Components.PinEntryBox holder)
        {
            this.holder = holder;
        }

        public View GetView()
        {
            return this.view;
        }

        public void SetPinEnteredCommand(Command command)
        {
            this.pinEnteredCommand = command;
        }

        /// <summary>
        /// The previous keyboard, if any, no longer feeds this box.
        /// </summary>
        public void SetPinKeyboard(NumericKeyboard keyboard)
        {
            if (this.keyboard != null)
            {
                this.keyboard.NumberClickedEvent -= this.OnNumberClicked;
                this.keyboard.UndoClickedEvent -= this.OnUndoClicked;
                this.keyboard.CloseClickedEvent -= this.OnCloseClicked;
            }
            this.keyboard = keyboard;
            if (keyboard != null)
            {
                keyboard.PinEntryBox = this.holder;
                keyboard.NumberClickedEvent += this.OnNumberClicked;
                keyboard.UndoClickedEvent += this.OnUndoClicked;
                keyboard.CloseClickedEvent += this.OnCloseClicked;
            }
        }

        /// <summary>
        /// Focuses the first empty field.
        /// </summary>
        public void SetFoucs()
        {
            (this.fields.FirstOrDefault(f => string.IsNullOrEmpty(f.Text)) ?? this.fields.Last()).Focus();
        }

        /// <summary>
        /// The keyboard passes the digit as the sender.
        /// </summary>
        protected virtual void OnNumberClicked(object sender, EventArgs e)
        {
            var field = this.fields.FirstOrDefault(f => string.IsNullOrEmpty(f.Text));
            if (field != null)
            {
                field.Text = sender as string;
            }
        }

        protected virtual void OnUndoClicked(object sender, EventArgs e)
        {
            var field = this.fields.LastOrDefault(f => !string.IsNullOrEmpty(f.Text));
            if (field != null)
            {
                field.Text = string.Empty;
            }
        }

        protected virtual void OnCloseClicked(object sender, EventArgs e)
        {
            this.Clear();
        }

        /// <summary>
        /// A filled field moves the focus on; the last one sends the PIN.
        /// </summary>
        protected virtual void OnFieldTextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.NewTextValue?.Length != 1)
            {
                return;
            }
            if (this.fields.Any(f => string.IsNullOrEmpty(f.Text)))
            {
                this.SetFoucs();
                return;
            }

            var pin = string.Concat(this.fields.Select(f => f.Text));
            this.Clear();
            if (this.pinEnteredCommand?.CanExecute(pin) == true)
            {
                this.pinEnteredCommand.Execute(pin);
            }
        }

        protected virtual void Clear()
        {
            foreach (var field in this.fields)
            {
                field.Text = string.Empty;
            }
        }
    }
}
