using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// Entry holding a list of choices. Choosing one shows its text and raises ItemSelected.
    /// </summary>
    public class AComboBox : Entry
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable<object>), typeof(AComboBox), null);

        public IEnumerable<object> ItemsSource
        {
            get => (IEnumerable<object>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(AComboBox), null, propertyChanged: OnSelectedItemChanged);

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;

        public AComboBox()
        {
            this.TextChanged += this.OnTextChanged;
        }

        /// <summary>
        /// Typing a choice's whole text chooses it.
        /// </summary>
        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            object choice = this.ItemsSource?.FirstOrDefault(i => string.Equals(i?.ToString(), e.NewTextValue?.Trim(), StringComparison.OrdinalIgnoreCase));
            if (choice != null && !Equals(choice, this.SelectedItem))
            {
                this.SelectedItem = choice;
            }
        }

        /// <summary>
        /// A chosen item is shown as its text; clearing the choice leaves the text as it is.
        /// </summary>
        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is AComboBox comboBox)
            {
                if (newValue != null)
                {
                    comboBox.Text = newValue.ToString();
                }
                var index = comboBox.ItemsSource?.ToList().IndexOf(newValue) ?? -1;
                comboBox.ItemSelected?.Invoke(comboBox, new SelectedItemChangedEventArgs(newValue, index));
            }
        }
    }
}
